// Stand-in for the ValreVo COM server, a Windows program that can't be had here: it keeps the sinks
// advised to it and raises events on them by DispId, as the server does through IDispatch::Invoke.
namespace BraroVex.Stubs {

    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Stand-in for the ValreVo server's event source.
    /// </summary>
    public sealed class ValreVoServer {

        private readonly List<_DValreVoEvents> sinks = new List<_DValreVoEvents>();

        /// <summary>
        /// Keeps a sink to raise events on.
        /// </summary>
        public void Advise(_DValreVoEvents sink) {
            sinks.Add(sink);
        }

        /// <summary>
        /// Invokes the event whose DispId is dispId on every advised sink; returns args with the
        /// ref argument as the sinks left it.
        /// </summary>
        public object[] Raise(int dispId, params object[] args) {
            MethodInfo method = typeof(_DValreVoEvents).GetMethods()
                .Single(m => m.GetCustomAttribute<DispIdAttribute>().Value == dispId);
            foreach (_DValreVoEvents sink in sinks) {
                method.Invoke(sink, args);
            }
            return args;
        }
    }
}
