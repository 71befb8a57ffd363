/*
 * Links one user to one project with a rank string, keeping both related objects and their Guids;
 * the rank defaults to "member" when none is given. get looks up the link for a user and project
 * pair through the shared MainContext.Context.
 */
using System;
using System.Linq;
using UMLight.Database;

namespace UMLight.Kernel.ProjectClasses
{
    internal class UserProjectRank
    {
        private Guid _userId;
        private Guid _projectId;
        private User _user;
        private Project _project;
        private string _rank;

        public Guid UserId
        {
            get => _userId;
            private set => _userId = value;
        }

        public Guid ProjectId
        {
            get => _projectId;
            private set => _projectId = value;
        }

        internal User User
        {
            get => _user;
            set => _user = value;
        }

        internal Project Project {
            get => _project;
            set => _project = value;
        }

        public string Rank
        {
            get => _rank;
            set => _rank = value;
        }

        
        public UserProjectRank()
        {
            
        }

        /// <summary>
        /// Reads user.Guid and project.Guid, so neither argument may be null.
        /// </summary>
        public UserProjectRank(User user, Project project, string rank = "member")
        {
            _userId = user.Guid;
            _projectId = project.Guid;
            _user = user;
            _project = project;
            _rank = rank;
        }

        /// <summary>
        /// Filters through the User and Project navigations; Single throws when no link matches the
        /// pair, or when more than one does.
        /// </summary>
        public static UserProjectRank get(Guid userGuid, Guid projectGuid)
        {
            return MainContext.Context.UserProjectRanks.Single(u => u.User.Guid == userGuid && u.Project.Guid == projectGuid);
        }



        
    }
}
