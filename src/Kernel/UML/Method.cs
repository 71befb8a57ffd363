/*
 * A UML method of a Class, with a name and a scope label; a Guid is created for it when it is
 * built with arguments. getByGuid reads one method through its own MainContext and disposes that
 * context before returning.
 */
using System;
using System.Linq;
using UMLight.Database;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Kernel.UML
{
    internal class Method
    {
        private Guid _guid;
        private string _name;
        private string _scope;

        private Class _class;


        public Guid Guid
        {
            get => _guid;
            private set => _guid = value;
        }

        public Class Class
        {
            get => _class;
            set => _class = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string Scope
        {
            get => _scope;
            set => _scope = value;
        }

        public Method()
        {
            
        }

        /// <summary>
        /// Sets the defaults name "Méthode" and scope "Public"; the method is not added to the
        /// class's Methods collection here.
        /// </summary>
        public Method(Class @class)
        {
            Guid = Guid.NewGuid();
            Name = "Méthode";
            Scope = "Public";
            Class = @class;
        }

        public Method(string name, string scope,Class @class)
        {
            Guid = Guid.NewGuid();
            Scope = scope;
            Class = @class;
            Name = name;
        }

        /// <summary>
        /// Single throws unless exactly one method has the Guid.
        /// </summary>
        public static Method getByGuid(Guid guid)
        {
            MainContext context = new MainContext();

            Method method = context.Methods.Single(m => m.Guid == guid);

            context.Dispose();

            return method;
        }


    }
}
