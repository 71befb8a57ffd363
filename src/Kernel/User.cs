using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UMLight.Database;
using UMLight.Kernel.ProjectClasses;

namespace UMLight.Kernel
{
    /// <summary>
    /// A user of the software: a unique email, a SHA-512 password hash, a daily salary and a
    /// global rank ("admin" or "member").
    /// </summary>
    internal class User
    {
        private Guid _guid;
        private string _email;
        private string _firstName;
        private string _lastName;
        private string _password;
        private int _salary;
        private string _rank;

        private ICollection<UserProjectRank> _projects = new List<UserProjectRank>();

        public Guid Guid { get => _guid; private set => _guid = value; }
        public string Email { get => _email; set => _email = value; }
        public string FirstName { get => _firstName; set => _firstName = value; }
        public string LastName { get => _lastName; set => _lastName = value; }
        public string Password { get => _password; set => _password = value; }
        public int Salary { get => _salary; set => _salary = value; }
        public string Rank { get => _rank; set => _rank = value; }
        public ICollection<UserProjectRank> Projects { get => _projects; set => _projects = value; }

        public User()
        {

        }

        /// <summary>
        /// The password must already be hashed with <see cref="hash"/>.
        /// </summary>
        public User(string email, string firstName, string lastName, string password, int salary, string rank)
        {
            Guid = Guid.NewGuid();
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Password = password;
            Salary = salary;
            Rank = rank;
        }

        /// <summary>
        /// SHA-512 of the UTF-8 text, as 128 lowercase hexadecimal characters (the Password column).
        /// </summary>
        public static string hash(string password)
        {
            using (SHA512 sha = SHA512.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// Single throws when no user has this email.
        /// </summary>
        public static User getByEmail(string email)
        {
            return MainContext.Context.Users.Single(u => u.Email == email);
        }

        public static bool ifExist(string email)
        {
            return MainContext.Context.Users.Any(u => u.Email == email);
        }

        /// <summary>
        /// Every user except the given one.
        /// </summary>
        public static List<User> all(User except)
        {
            return MainContext.Context.Users.Where(u => u.Guid != except.Guid).ToList();
        }

        /// <summary>
        /// Reads this user again through the shared context.
        /// </summary>
        public User reload()
        {
            return MainContext.Context.Users.Single(u => u.Guid == Guid);
        }

        public List<Project> getProjects()
        {
            return MainContext.Context.Projects.Where(p => p.Users.Any(r => r.UserId == Guid)).ToList();
        }

        /// <summary>
        /// The user's rank in the project, or null when the user is not a member of it.
        /// </summary>
        public string getRank(Project project)
        {
            return MainContext.Context.UserProjectRanks.Where(r => r.UserId == Guid && r.ProjectId == project.Guid).Select(r => r.Rank).FirstOrDefault();
        }

        /// <summary>
        /// Number of projects this user and the given one are both members of.
        /// </summary>
        public int getCommonProject(User user)
        {
            MainContext context = MainContext.Context;
            return context.UserProjectRanks.Count(r => r.UserId == user.Guid && context.UserProjectRanks.Any(o => o.UserId == Guid && o.ProjectId == r.ProjectId));
        }

        /// <summary>
        /// Deletes the user with their ranks; the projects stay.
        /// </summary>
        public void remove()
        {
            MainContext context = MainContext.Context;
            context.RemoveRange(context.UserProjectRanks.Where(r => r.UserId == Guid));
            context.Remove(context.Users.Find(Guid));
            context.SaveChanges();
        }
    }
}
