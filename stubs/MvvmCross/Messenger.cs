// Stand-in for the MvvmCross Messenger plugin: a message hub delivering each published message
// to the current subscribers of its type, on the publishing thread.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; }
    }

    public sealed class MvxSubscriptionToken
    {
        internal Guid Id { get; } = Guid.NewGuid();
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionId) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly Dictionary<Type, Dictionary<Guid, Action<object>>> _subscriptions = new Dictionary<Type, Dictionary<Guid, Action<object>>>();

        private Dictionary<Guid, Action<object>> For(Type messageType)
        {
            if (!_subscriptions.TryGetValue(messageType, out var list))
                _subscriptions[messageType] = list = new Dictionary<Guid, Action<object>>();
            return list;
        }

        /// <summary>
        /// Holds the delivery action strongly until Unsubscribe. By default the MvvmCross messenger
        /// keeps only a weak reference, so an action whose token is dropped can stop being called
        /// there.
        /// </summary>
        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var token = new MvxSubscriptionToken();
            lock (_subscriptions)
                For(typeof(TMessage))[token.Id] = message => deliveryAction((TMessage)message);
            return token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionId) where TMessage : MvxMessage
        {
            lock (_subscriptions)
                For(typeof(TMessage)).Remove(subscriptionId.Id);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            Action<object>[] receivers;
            lock (_subscriptions)
                receivers = For(typeof(TMessage)).Values.ToArray();
            foreach (var receive in receivers)
                receive(message);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded() => Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
    }
}
