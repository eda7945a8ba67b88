// Stand-in for the maker's user management (Fpi.Users), which cannot be had: the users of
// xml\UserManager.xml, each with a name and rights (prop), and the current user.
using System.Linq;
using Fpi.Xml;

namespace Fpi.Users
{
    public class User : BaseNode
    {
        public string name;
        public int prop;
    }

    public delegate void UserChangedHandler(User oldUser, User newUser);

    public class UserManager : BaseNode
    {
        private static UserManager instance;
        public NodeList users = new NodeList();
        private User currentUser;

        public event UserChangedHandler UserChangedEvent;

        /// <summary>The first user of the settings is current at start.</summary>
        public static UserManager GetInstance()
        {
            lock (typeof(UserManager))
            {
                if (instance == null)
                {
                    instance = new UserManager();
                    instance.loadXml();
                    instance.currentUser = instance.users.Cast<User>().FirstOrDefault();
                }
                return instance;
            }
        }

        public User GetCurrentUser()
        {
            return currentUser;
        }

        /// <summary>The user with the fewest rights.</summary>
        public User GetLeastPopedomUser()
        {
            return users.Cast<User>().OrderBy(user => user.prop).FirstOrDefault();
        }

        public void SetCurrentUser(User user)
        {
            User oldUser = currentUser;
            currentUser = user;
            if (oldUser != user && UserChangedEvent != null)
            {
                UserChangedEvent(oldUser, user);
            }
        }
    }
}
