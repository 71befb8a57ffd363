/*
 * A UML class with a name, an abstract flag, integer coordinates, a parent class, and collections
 * of children, attributes, methods and relationship sides. The main constructor adds the new class
 * to its project's Classes and bumps a process-wide counter used to name unnamed classes. load
 * refills attributes and methods from the shared MainContext.Context, and remove deletes the class
 * together with them through that same context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UMLight.Database;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Kernel.UML
{
    internal class Class
    {
        /// <summary>
        /// Counts every call of the main constructor in this process, named or not; nothing in this
        /// class ever decreases it.
        /// </summary>
        private static int _countClass = 0;

        private Guid _guid;
        private string _name;
        private Project _project;
        private bool _abstract;

        private Class _parent;
        private int _coordX;
        private int _coordY;


        private ICollection<Class> _children;
        private ICollection<Attribute> _attributes;
        private ICollection<Method> _methods;
        private ICollection<Side> _sides;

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

        public Project Project
        {
            get => _project;
            set => _project = value;
        }

        public bool Abstract
        {
            get => _abstract;
            set => _abstract = value;
        }

        public Class Parent
        {
            get => _parent;
            set => _parent = value;
        }



        public ICollection<Class> Children
        {
            get => _children;
            set => _children = value;
        }

        public ICollection<Attribute> Attributes
        {
            get => _attributes;
            set => _attributes = value;
        }

        public ICollection<Method> Methods
        {
            get => _methods;
            set => _methods = value;
        }

        public ICollection<Side> Sides
        {
            get => _sides;
            set => _sides = value;
        }

        public int CoordX
        {
            get => _coordX;
            set => _coordX = value;
        }

        public int CoordY
        {
            get => _coordY;
            set => _coordY = value;
        }

        public Class()
        {
            
        }

        /// <summary>
        /// Starts Attributes and Methods as empty lists; Children, Sides and Parent stay unset.
        /// </summary>
        public Class(string name, Project project, int x, int y, bool @abstract = false)
        {
            _countClass++;
            Guid = Guid.NewGuid();
            Name = name;
            Project = project;
            project.Classes.Add(this);
            Abstract = @abstract;
            CoordX = x;
            CoordY = y;
            Attributes = new List<Attribute>();
            Methods = new List<Method>();
        }

        /// <summary>
        /// The name argument is built before the chained constructor increments the counter. With
        /// the counter at 0, this yields "Class  0" (two spaces) and leaves the counter at 1.
        /// </summary>
        public Class(Project project, bool @abstract, int x, int y) : this("Class  " + _countClass.ToString(), project, x, y, @abstract)
        {
            
        }
        

        public static Class getByGuid(Guid guid)
        {
            MainContext context = new MainContext();

            Class foundClass = context.Classes.Single(c => c.Guid == guid);

            context.Dispose();

            return foundClass;
        }


        /// <summary>
        /// Replaces both collections with the shared context's rows whose owning class has this
        /// Guid.
        /// </summary>
        public void load()
        {
            Attributes = MainContext.Context.Attributes.Where(a => a.Class.Guid == Guid).ToList();
            Methods = MainContext.Context.Methods.Where(m => m.Class.Guid == Guid).ToList();
        }

        /// <summary>
        /// Attributes and Methods must be non-null, as they are after load or the main constructor.
        /// Only they and the class itself are marked for removal, and one SaveChanges commits them
        /// all together.
        /// </summary>
        public void remove()
        {
            MainContext context = MainContext.Context;

            foreach (Attribute attribute in Attributes)
            {
                context.Remove(attribute);
            }

            foreach (Method method in Methods)
            {
                context.Remove(method);
            }

            context.Remove(this);
            context.SaveChanges();
        }

    }
}
