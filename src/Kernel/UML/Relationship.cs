/*
 * A named link between classes, made of Side entries that each carry a class and a multiplicity,
 * plus an optional association class. The three-class constructor creates both sides at once. load
 * refills Sides from the shared MainContext.Context by relationship id, and getClasses re-reads
 * each side's class by Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UMLight.Database;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Kernel.UML
{
    internal class Relationship
    {
        private Guid _guid;
        private string _name;

        private ICollection<Side> _sides;

        private Class _association;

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

        public ICollection<Side> Sides
        {
            get => _sides;
            set => _sides = value;
        }

        public Class Association
        {
            get => _association;
            set => _association = value;
        }

        public Relationship()
        {
            
        }

        /// <summary>
        /// Leaves Sides and Association unset.
        /// </summary>
        public Relationship(Guid guid, string name)
        {
            Guid = guid;
            Name = name;
        }

        public Relationship(Class @class, Class anotherClass, Class association)
        {
            Guid = Guid.NewGuid();
            Name = "Relation";
            Sides = new List<Side>();
            Association = association;

            // Both ends start at multiplicity "0..*", in the order the classes were passed.
            Sides.Add(new Side(@class, this, "0..*"));
            Sides.Add(new Side(anotherClass, this, "0..*"));
        }

        public void load()
        {
            Sides = MainContext.Context.Sides.Where(s => s.RelationshipId == Guid).ToList();
        }

        public static Relationship getByGuid(Guid guid)
        {
            MainContext context = new MainContext();

            Relationship relationship = context.Relationships.Single(r => r.Guid == guid);

            context.Dispose();

            return relationship;
        }


        /// <summary>
        /// Each side's Class must already be set, for example by Side.loadClass. Every class is
        /// read through its own fresh context, in Sides order, so a relationship with the same
        /// class on both ends lists that class twice.
        /// </summary>
        public List<Class> getClasses()
        {
            List<Class> _classes = new List<Class>();

            foreach (Side side in Sides)
            {
                _classes.Add(Class.getByGuid(side.Class.Guid));
            }

            return _classes;
        }


    }
}
