// Stand-in for the Maps host application (not in this tree): its service locator. Licence and
// logging are the project's real services, the microscopes and data services the host's stand-ins;
// every other host service a plug-in asks for is a plain stand-in that records the calls made on it
// and answers with empty values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Maps.Plugins.Interfaces;

namespace Maps.Host
{
    internal class HostServiceLocator : IServiceLocator
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public List<string> Requested { get; } = new List<string>();

        public List<string> Calls { get; } = new List<string>();

        public void Add<T>(T service) where T : class
        {
            services[typeof(T)] = service;
        }

        public T GetService<T>() where T : class
        {
            Requested.Add(typeof(T).Name);
            if (!services.TryGetValue(typeof(T), out var service))
            {
                service = typeof(T).IsInterface ? RecordingService.Create(typeof(T), Calls) : null;
                services[typeof(T)] = service;
            }
            return (T)service;
        }

        public IEnumerable<T> GetServices<T>() where T : class
        {
            Requested.Add(typeof(T).Name + "[]");
            return services.Values.OfType<T>().ToList();
        }
    }

    /// <summary>
    /// A host service that no part of this tree implements: records each call and returns the
    /// default value of the result type (an empty list or array where a collection is asked for).
    /// </summary>
    internal class RecordingService : RealProxy
    {
        private readonly Type serviceType;
        private readonly List<string> calls;

        public RecordingService(Type serviceType, List<string> calls) : base(serviceType)
        {
            this.serviceType = serviceType;
            this.calls = calls;
        }

        /// <summary>
        /// Throws when a member of the service names a type that cannot be loaded here (WPF types
        /// under Mono), so that the plug-in's start fails with a managed exception.
        /// </summary>
        public static object Create(Type serviceType, List<string> calls)
        {
            foreach (var type in new[] { serviceType }.Concat(serviceType.GetInterfaces()))
            {
                foreach (var method in type.GetMethods())
                {
                    try
                    {
                        _ = method.ReturnType;
                        _ = method.GetParameters().Select(p => p.ParameterType).ToList();
                    }
                    catch (Exception e)
                    {
                        throw new NotSupportedException("Host service " + serviceType.Name + " needs types not available here (" + method.Name + ": " + e.Message + ")", e);
                    }
                }
            }
            return new RecordingService(serviceType, calls).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (System.Reflection.MethodInfo)call.MethodBase;
            if (!method.Name.StartsWith("get_") && !method.Name.StartsWith("add_") && !method.Name.StartsWith("remove_"))
            {
                calls.Add(serviceType.Name + "." + method.Name + "(" + string.Join(", ", call.InArgs.Select(a => a?.ToString() ?? "null")) + ")");
            }
            return new ReturnMessage(EmptyValue(method.ReturnType), null, 0, call.LogicalCallContext, call);
        }

        private static object EmptyValue(Type type)
        {
            if (type == typeof(void))
            {
                return null;
            }
            if (type == typeof(string))
            {
                return string.Empty;
            }
            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }
            if (type.IsGenericType && type.GetGenericArguments().Length == 1 && typeof(IEnumerable<>).MakeGenericType(type.GetGenericArguments()[0]).IsAssignableFrom(typeof(List<>).MakeGenericType(type.GetGenericArguments()[0])) && type.IsInterface)
            {
                return Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments()[0]));
            }
            if (type == typeof(System.Threading.Tasks.Task))
            {
                return System.Threading.Tasks.Task.CompletedTask;
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
