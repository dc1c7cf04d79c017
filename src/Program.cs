/*
 * Fetches all subscriptions from the administrative client, gathers their IDs and asks for that
 * whole list to be synchronized in one call; failures are reported rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using MinoTia.Security.Authorization.PolicyAdministrationPoint;

namespace AUTH_Synchronize
{
  internal class Program
  {
    private static void Main(string[] args)
    {
      try
      {
        // The using block disposes the client whether synchronization finishes or throws.
        using (AdministrativeFunctionsClient client = new AdministrativeFunctionsClient())
        {
          List<Subscription> subs = client.GetSubscriptions();
          List<string> subscriberIds = new List<string>();
          foreach (Subscription sub in subs)
          {
            subscriberIds.Add(sub.SubscriptionId);
          }
          client.SyncronizeAllSubscribers(subscriberIds);
        }

      }
      catch (Exception ex)
      {
        StringBuilder sb = new StringBuilder();
        // Walks the inner-exception chain, writing each level's message and stack trace, separated
        // by a line of 100 asterisks.
        while (ex != null)
        {
          sb.AppendLine(ex.Message);
          sb.AppendLine(ex.StackTrace);
          sb.AppendLine(new string('*', 100));
          ex = ex.InnerException;
        }
        Trace.WriteLine(sb.ToString());
        Console.WriteLine(sb.ToString());
      }
    }
  }
}
