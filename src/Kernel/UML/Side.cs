/*
 * Joins one class to one relationship with a multiplicity text, keeping both the related objects
 * and their ids. load fills Class and then Relationship from the shared MainContext.Context using
 * the stored ClassId and RelationshipId. get finds a side by the two Guids through a separate
 * short-lived context.
 */
using System;
using System.Linq;
using UMLight.Database;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Kernel.UML
{
    /// <summary>
    /// Représente le coté d'une relation qui possède la classe
    /// </summary>
    internal class Side
    {
        private Class _class;
        
        private Relationship _relationship;

        private Guid _classId;

        private Guid _relationshipId;

        private string _multiplicity;



        public Class Class
        {
            get => _class;
            set => _class = value;
        }

        public Relationship Relationship
        {
            get => _relationship;
            set => _relationship = value;
        }

        public Guid ClassId
        {
            get => _classId;
            set => _classId = value;
        }

        public Guid RelationshipId
        {
            get => _relationshipId;
            set => _relationshipId = value;
        }

        public string Multiplicity
        {
            get => _multiplicity;
            set => _multiplicity = value;
        }

        public Side()
        {
            
        }

        /// <summary>
        /// Sets only the objects and the multiplicity; ClassId and RelationshipId are not filled
        /// here, yet load reads from those ids.
        /// </summary>
        public Side(Class @class, Relationship relationship, string multiplicity)
        {
            Class = @class;
            Relationship = relationship;
            Multiplicity = multiplicity;
        }

        public void load()
        {
            // Each loader uses Single, so a missing class throws before Relationship is loaded at
            // all.
            loadClass();
            loadRelationship();
        }

        public void loadClass()
        {
            Class = MainContext.Context.Classes.Single(r => r.Guid == _classId);
        }

        public void loadRelationship()
        {
            Relationship = MainContext.Context.Relationships.Single(r => r.Guid == _relationshipId);
        }

        /// <summary>
        /// Uses a throwaway context, disposed even when it throws; Single throws unless exactly
        /// one side links this class and this relationship.
        /// </summary>
        public static Side get(Guid classGuid, Guid relationshipGuid)
        {
            using MainContext context = new MainContext();

            // Matches on the Class and Relationship navigations, not on the stored id fields.
            Side side = context.Sides.Where(s => s.Class.Guid == classGuid && s.Relationship.Guid == relationshipGuid).Single();

            return side;
        }
    }
}
