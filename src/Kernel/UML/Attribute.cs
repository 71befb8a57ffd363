/*
 * A UML attribute of a Class, made of a name, a scope label and a type name, all plain text. A
 * Guid is created for it when it is built with arguments. getByGuid reads one attribute by that
 * Guid through its own short-lived MainContext.
 */
using System;
using System.Linq;
using UMLight.Database;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Kernel.UML
{
    internal class Attribute
    {
        private Guid _guid;
        private string _name;
        private string _scope;
        private string _type;

        private Class _class;


        public Guid Guid
        {
            get => _guid;
            private set => _guid = value;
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

        public string Type
        {
            get => _type;
            set => _type = value;
        }

        public Class Class
        {
            get => _class;
            set => _class = value;
        }

        public Attribute()
        {
            
        }

        /// <summary>
        /// Sets the defaults name "Attribut", scope "Privé" and type "string". This constructor
        /// does not add the attribute to the class's Attributes collection.
        /// </summary>
        public Attribute(Class @class)
        {
            Guid = Guid.NewGuid();
            Name = "Attribut";
            Scope = "Privé";
            Type = "string";
            Class = @class;
        }

        public Attribute(string name, string scope, string type, Class @class)
        {
            Guid = Guid.NewGuid();
            Name = name;
            Scope = scope;
            Type = type;
            Class = @class;
        }

        /// <summary>
        /// Disposes its context before returning; Single throws unless exactly one attribute has
        /// the Guid.
        /// </summary>
        public static Attribute getByGuid(Guid guid)
        {
            MainContext context = new MainContext();

            Attribute attribute = context.Attributes.Single(a => a.Guid == guid);

            context.Dispose();

            return attribute;
        }


    }
}
