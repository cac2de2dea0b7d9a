// Starts the MantisConnect stand-in as a process:
//   MantisService PORT [USER PASSWORD [PROJECT_ID PROJECT_NAME [CATEGORY ...]]]
// with one user who is a member of one project. The defaults are MantisLib's own reporter settings.
using System;
using System.Linq;
using System.Threading;

namespace MantisService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string user = args.Length > 1 ? args[1] : "applog";
            string password = args.Length > 2 ? args[2] : "YOUR_PASSWORD";
            int projectId = args.Length > 3 ? int.Parse(args[3]) : 1;
            string projectName = args.Length > 4 ? args[4] : "Default";
            string[] categories = args.Length > 5 ? args.Skip(5).ToArray() : new[] { "applog" };

            MantisStore store = new MantisStore();
            store.AddUser(user, password);
            store.AddProject(projectId, projectName, categories);
            store.AddMember(projectId, user);
            int filter = store.AddFilter(projectId, "all");

            using (MantisServer server = MantisServer.Start(port, store))
            {
                Console.WriteLine("MantisConnect stand-in on " + server.Url + " (user " + user + ", project " + projectId + ", filter " + filter + ")");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
