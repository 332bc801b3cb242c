// Part of the TEM instrument server stand-in: a server object of which only some members are
// stood in. The members given answer; every other member of the interface throws
// NotSupportedException, as a part of the server that is not stood in. It can be cast to the
// further interfaces it is created with; their events accept subscribers and are never raised.
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace TemServer
{
    public sealed class PartialStandIn<T> : RealProxy, IRemotingTypeInfo where T : class
    {
        private readonly Dictionary<string, Func<object[], object>> members;
        private readonly Type[] alsoImplements;

        private PartialStandIn(Dictionary<string, Func<object[], object>> members, Type[] alsoImplements) : base(typeof(T))
        {
            this.members = members;
            this.alsoImplements = alsoImplements;
        }

        public string TypeName { get; set; } = typeof(T).FullName;

        public bool CanCastTo(Type fromType, object o) => fromType.IsAssignableFrom(typeof(T)) || Array.Exists(alsoImplements, t => fromType.IsAssignableFrom(t));

        /// <summary>
        /// An object implementing T whose members, by name ("get_X" for a property), are answered
        /// by the given functions of their arguments.
        /// </summary>
        public static T Create(Dictionary<string, Func<object[], object>> members, params Type[] alsoImplements) =>
            (T)new PartialStandIn<T>(members, alsoImplements).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            if (!members.TryGetValue(call.MethodName, out var member))
            {
                if (call.MethodBase.DeclaringType != typeof(T) && (call.MethodName.StartsWith("add_") || call.MethodName.StartsWith("remove_")))
                {
                    return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
                }
                return new ReturnMessage(new NotSupportedException($"{typeof(T).Name}.{call.MethodName} is not stood in."), call);
            }
            try
            {
                return new ReturnMessage(member(call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (Exception exception)
            {
                return new ReturnMessage(exception, call);
            }
        }
    }
}
