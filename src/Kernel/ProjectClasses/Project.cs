using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using UMLight.Database;
using UMLight.Kernel.UML;

namespace UMLight.Kernel.ProjectClasses
{
    /// <summary>
    /// A project: a named class diagram shared by its members through their ranks.
    /// </summary>
    internal class Project
    {
        private Guid _guid;
        private string _name;
        private string _description;
        private DateTime _creation;
        private DateTime _lastChange;

        private ICollection<UserProjectRank> _users = new List<UserProjectRank>();
        private ICollection<Class> _classes = new List<Class>();

        public Guid Guid { get => _guid; private set => _guid = value; }
        public string Name { get => _name; set => _name = value; }
        public string Description { get => _description; set => _description = value; }
        public DateTime Creation { get => _creation; set => _creation = value; }
        public DateTime LastChange { get => _lastChange; set => _lastChange = value; }
        public ICollection<UserProjectRank> Users { get => _users; set => _users = value; }
        public ICollection<Class> Classes { get => _classes; set => _classes = value; }

        public Project()
        {

        }

        public Project(string name, string description)
        {
            Guid = Guid.NewGuid();
            Name = name;
            Description = description;
            Creation = DateTime.Now;
            LastChange = Creation;
        }

        /// <summary>
        /// The members of the project, whatever their rank.
        /// </summary>
        public List<User> getUsers()
        {
            return MainContext.Context.UserProjectRanks.Where(r => r.ProjectId == Guid).Select(r => r.User).ToList();
        }

        /// <summary>
        /// The users who are not members of the project.
        /// </summary>
        public List<User> getExternUsers()
        {
            return MainContext.Context.Users.Where(u => !u.Projects.Any(r => r.ProjectId == Guid)).ToList();
        }

        /// <summary>
        /// The classes of the project, with their attributes and methods.
        /// </summary>
        public List<Class> getClasses()
        {
            return MainContext.Context.Classes.Include(c => c.Attributes).Include(c => c.Methods).Where(c => c.Project.Guid == Guid).ToList();
        }

        /// <summary>
        /// The relationships that have a side on a class of the project.
        /// </summary>
        public List<Relationship> getRelationships()
        {
            return MainContext.Context.Relationships.Where(r => r.Sides.Any(s => s.Class.Project.Guid == Guid)).ToList();
        }

        /// <summary>
        /// Deletes the project with its ranks, classes, attributes, methods, sides and
        /// relationships; the database's foreign keys don't cascade, so every row goes here.
        /// </summary>
        public void remove()
        {
            MainContext context = MainContext.Context;
            context.RemoveRange(context.Sides.Where(s => s.Class.Project.Guid == Guid));
            context.RemoveRange(getRelationships());
            foreach (Class uClass in getClasses())
            {
                context.RemoveRange(uClass.Attributes);
                context.RemoveRange(uClass.Methods);
                context.Remove(uClass);
            }
            context.RemoveRange(context.UserProjectRanks.Where(r => r.ProjectId == Guid));
            context.Remove(this);
            context.SaveChanges();
        }
    }
}
