using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Loader;
using TorsaNix.Foundation;
using TorsaNix.Stubs.Servers;

namespace TorsaNix.Tests
{
    /// <summary>
    /// Another player's client: a second copy of the program (the project's and the engine
    /// stand-in's assemblies, with their own statics) in its own load context, signed in and
    /// online on the same stand-in servers. Its objects are reached through dynamic; its
    /// callbacks and events are recorded as lists of their arguments.
    /// </summary>
    public sealed class Peer : IDisposable
    {
        private sealed class Context : AssemblyLoadContext
        {
            /// <summary>
            /// The context is collectible, which is what allows Unload in Dispose.
            /// </summary>
            public Context() : base("peer", true)
            {
            }

            protected override Assembly Load(AssemblyName name)
            {
                // Only these two assemblies get fresh copies. Returning null leaves every other
                // assembly to the default context, so those types are shared with the test.
                return name.Name == "TorsaNix" || name.Name == "Unity" ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
            }
        }

        private readonly Context _context = new Context();
        private readonly Assembly _torsaNix;
        private readonly Type _engineLoop;
        private bool? _online;

        public readonly dynamic Core;

        public Peer(NetworkParameters settings, UserAccount user)
        {
            _torsaNix = _context.LoadFromAssemblyName(new AssemblyName("TorsaNix"));
            _engineLoop = _context.LoadFromAssemblyName(new AssemblyName("Unity")).GetType("UnityEngine.EngineLoop");

            object parameters = Create("TorsaNix.Foundation.NetworkParameters");
            // The peer's NetworkParameters is a different type, so its public fields are copied
            // one by one by name.
            foreach (FieldInfo field in typeof(NetworkParameters).GetFields())
            {
                parameters.GetType().GetField(field.Name).SetValue(parameters, field.GetValue(settings));
            }
            Type coreType = _torsaNix.GetType("TorsaNix.Foundation.CoreApplication");
            dynamic gameObject = Activator.CreateInstance(_engineLoop.Assembly.GetType("UnityEngine.GameObject"), "CoreApplication");
            gameObject.SetActive(false);
            // AddComponent is generic, so it is closed over the peer's CoreApplication type
            // through reflection.
            object core = ((object)gameObject).GetType().GetMethod("AddComponent").MakeGenericMethod(coreType).Invoke(gameObject, null);
            _engineLoop.GetMethod("SetField").MakeGenericMethod(coreType).Invoke(null, new[] { core, "_networkParameters", parameters });
            // The same order as in Online: the field is set while the object is inactive, and only
            // then is it activated.
            gameObject.SetActive(true);
            Core = core;
            Frame();

            Core.OAuthGate.SSOHandler = (dynamic)SignIn(user.Login, user.Password);
            dynamic gate = Create("TorsaNix.UserInterface.InternetConnectionWithScalableServerConnectionRequiredStatus");
            // The casts give the dynamic call a concrete delegate type. Action comes from the
            // shared framework, so both contexts accept it.
            gate.MeetRequirements((Action)(() => _online = true), (Action)(() => _online = false));
        }

        public bool? Online => _online;

        public object Create(string typeName, params object[] args)
        {
            return Activator.CreateInstance(_torsaNix.GetType(typeName), args);
        }

        public void Frame()
        {
            // Asks for the overload that takes no parameters.
            _engineLoop.GetMethod("Frame", Type.EmptyTypes).Invoke(null, null);
        }

        /// <summary>
        /// Calls a workflow method whose first parameter is its completion, and records the
        /// completion's calls. Parameters beyond args take their defaults.
        /// </summary>
        public List<object[]> Call(object target, string method, params object[] args)
        {
            var calls = new List<object[]>();
            ParameterInfo[] parameters = target.GetType().GetMethod(method).GetParameters();
            // Parameter 0 gets the recorder. Parameters 1 to args.Length take args in order, and
            // the rest take their declared defaults. For example, Call(t, "JoinGame", id) passes
            // the recorder and id.
            target.GetType().GetMethod(method).Invoke(target, parameters.Select((p, i) => i == 0 ? Recorder(p.ParameterType, calls) : i <= args.Length ? args[i - 1] : p.DefaultValue).ToArray());
            return calls;
        }

        /// <summary>
        /// Records the calls of an event of target.
        /// </summary>
        public List<object[]> Listen(object target, string eventName)
        {
            var calls = new List<object[]>();
            EventInfo info = target.GetType().GetEvent(eventName);
            // The recorder is built for the event's own delegate type, since a delegate of any
            // other type would be rejected.
            info.AddEventHandler(target, Recorder(info.EventHandlerType, calls));
            return calls;
        }

        private static Delegate Recorder(Type delegateType, List<object[]> calls)
        {
            ParameterExpression[] parameters = delegateType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            // Each argument is converted to object, so value types are boxed. A (long, bool) call
            // is recorded as object[] { id, flag }.
            Expression arguments = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
            return Expression.Lambda(delegateType, Expression.Call(Expression.Constant(calls), typeof(List<object[]>).GetMethod("Add"), arguments), parameters).Compile();
        }

        /// <summary>
        /// The app's sign-in screen, where the user types this login and password.
        /// </summary>
        private Delegate SignIn(string login, string password)
        {
            Type handlerType = _torsaNix.GetType("TorsaNix.Network.SSOHandler");
            Type callbackType = _torsaNix.GetType("TorsaNix.Network.OAuthCallback");
            ParameterExpression[] parameters = handlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            ParameterExpression error = Expression.Parameter(callbackType.GetMethod("Invoke").GetParameters()[0].ParameterType);
            // The error is compared with a null of its own type: null means succeeded (parameter
            // 1), anything else means abort (parameter 2).
            LambdaExpression onComplete = Expression.Lambda(callbackType, Expression.IfThenElse(Expression.Equal(error, Expression.Constant(null, error.Type)),
                Expression.Invoke(parameters[1]), Expression.Invoke(parameters[2])), error);
            // Builds the same handler as Online.SignInAs, but out of the peer's own delegate
            // types.
            return Expression.Lambda(handlerType, Expression.Invoke(parameters[0], Expression.Constant(login), Expression.Constant(password), onComplete), parameters).Compile();
        }

        public void Dispose()
        {
            // Stops and resets the peer's own copy of the engine statics before its context is
            // released.
            _engineLoop.GetMethod("Quit").Invoke(null, null);
            _engineLoop.GetMethod("Reset").Invoke(null, null);
            _context.Unload();
        }
    }
}
