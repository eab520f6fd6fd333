/*
 * Drives the client library end to end from the command line. The user id and an auth string made
 * from the password are stored on one GlobalTools object, which then signs in and loads contacts,
 * inboxes, messages and jobs through its data member; after a failed load, that member's
 * errorMessage is printed. Jobs are fetched by the Autocode of tools.IU, read only after sign-in
 * succeeds. Exit code 2 means bad usage, 1 a failed step, 0 success.
 */
using System;
using System.Collections.Generic;
using SybeRex;
using SybeRex.DravitixApi;

namespace Example
{
    /// <summary>
    /// Signs in to the messaging service and prints contacts, inboxes, this month's messages of
    /// the first inbox and this month's jobs. Usage: Example.exe USERID PASSWORD
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Example.exe USERID PASSWORD");
                return 2;
            }
            GlobalTools tools = new GlobalTools("messageCentre");
            tools.settingDravitixUserId = args[0];
            // The password goes through GetAuthString before it is stored; the raw password is not
            // kept on tools.
            tools.settingDravitixUserAuth = tools.GetAuthString(args[1]);
            if (!tools.DRAVITIX_Authenticate())
            {
                Console.WriteLine("Sign-in failed for {0}", args[0]);
                return 1;
            }
            Console.WriteLine("Signed in as {0}", tools.IU.Name);

            // If loadClients fails, loadInboxes is never called.
            if (!tools.data.loadClients() || !tools.data.loadInboxes())
            {
                Console.WriteLine("Loading failed: {0}", tools.data.errorMessage);
                return 1;
            }
            foreach (ClientDetails client in tools.data.clients)
                Console.WriteLine("Contact: {0}", client.Name);
            foreach (KeyValuePair<string, string> inbox in tools.data.Inboxes)
                Console.WriteLine("Inbox: {0} {1}", inbox.Key, inbox.Value);

            // This guard keeps Inboxes[0] from throwing when there are no inboxes; messages are
            // then skipped, but jobs still load.
            if (tools.data.Inboxes.Count > 0)
            {
                // A null result, not an empty list, means the load failed.
                List<MessageDetails> messages = tools.data.LoadInbox(tools.data.Inboxes[0].Key, DateTime.Today);
                if (messages == null)
                {
                    Console.WriteLine("Loading failed: {0}", tools.data.errorMessage);
                    return 1;
                }
                MessageList list = new MessageList();
                list.AddRange(messages);
                foreach (MergeMessage m in list.Messages)
                    Console.WriteLine("Message: {0} | from {1} | {2}, {3} part(s) | {4}",
                        m.MessagePreview, m.FromAddress, m.SizePreview, m.SizeParts, m.ImageIcon);
            }

            List<MessageJobDetails> jobs = tools.data.LoadJobs(tools.IU.Autocode, DateTime.Today);
            if (jobs == null)
            {
                Console.WriteLine("Loading failed: {0}", tools.data.errorMessage);
                return 1;
            }
            JobList jobList = new JobList();
            jobList.AddRange(jobs);
            foreach (Job job in jobList.Jobs)
                Console.WriteLine("Job: {0} | {1} | {2}", job.MessageDescription, job.Status, job.ImageIcon);
            return 0;
        }
    }
}
