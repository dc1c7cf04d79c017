/*
 * Declares a WCF contract for listing subscriptions and synchronizing subscribers, plus a client
 * proxy that passes each call through its channel to one local HTTP endpoint.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace MinoTia.Security.Authorization.PolicyAdministrationPoint
{
  [ServiceContract]
  public interface IAdministrativeFunctions
  {
    [OperationContract]
    List<Subscription> GetSubscriptions();
    [OperationContract]
    void SyncronizeAllSubscribers(List<string> subscriberIds);
  }

  public class Subscription
  {
    public string SubscriptionId { get; set; }
  }

  public class AdministrativeFunctionsClient : ClientBase<IAdministrativeFunctions>, IAdministrativeFunctions
  {
    /// <summary>
    /// Binding and address are set here, so the service must listen at this same address with a
    /// BasicHttpBinding to be reached.
    /// </summary>
    public AdministrativeFunctionsClient()
      : base(new BasicHttpBinding(), new EndpointAddress("http://localhost:8733/"))
    {
    }

    public List<Subscription> GetSubscriptions()
    {
      return Channel.GetSubscriptions();
    }

    /// <summary>
    /// The operation is not marked one-way, so this call still waits for the service's reply.
    /// </summary>
    public void SyncronizeAllSubscribers(List<string> subscriberIds)
    {
      Channel.SyncronizeAllSubscribers(subscriberIds);
    }
  }
}
