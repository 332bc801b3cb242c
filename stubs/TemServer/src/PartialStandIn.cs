// Part of the TEM instrument server stand-in: a server object of which only some members are
// stood in. The members given answer; every other member of the interface throws
// NotSupportedException, as a part of the server that is not stood in.
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace TemServer
{
    public sealed class PartialStandIn<T> : RealProxy where T : class
    {
        private readonly Dictionary<string, Func<object[], object>> members;

        private PartialStandIn(Dictionary<string, Func<object[], object>> members) : base(typeof(T))
        {
            this.members = members;
        }

        /// <summary>
        /// An object implementing T whose members, by name ("get_X" for a property), are answered
        /// by the given functions of their arguments.
        /// </summary>
        public static T Create(Dictionary<string, Func<object[], object>> members) =>
            (T)new PartialStandIn<T>(members).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            if (!members.TryGetValue(call.MethodName, out var member))
            {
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
