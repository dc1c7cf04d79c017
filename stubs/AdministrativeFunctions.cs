// Stand-in for the policy administration point service.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;

namespace MinoTia.Security.Authorization.PolicyAdministrationPoint
{
  public class AdministrativeFunctions : IAdministrativeFunctions
  {
    private static List<string> ids;

    public List<Subscription> GetSubscriptions()
    {
      return ids.ConvertAll(id => new Subscription { SubscriptionId = id });
    }

    public void SyncronizeAllSubscribers(List<string> subscriberIds)
    {
      Console.WriteLine(string.Join(" ", subscriberIds));
    }

    private static void Main(string[] args)
    {
      ids = new List<string>(args);
      new ServiceHost(typeof(AdministrativeFunctions), new Uri("http://localhost:8733/")).Open();
      Thread.Sleep(Timeout.Infinite);
    }
  }
}
