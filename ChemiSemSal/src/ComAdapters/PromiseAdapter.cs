/*
 * Creates a fresh native MaPromise through ComClasses and holds it in a ComAdapter. Callers run
 * actions against the promise through Call and take its future as a FutureAdapter.
 */
using System;
using BraroTec.Microanalysis.gen;
using CopiedComAdapter = Common.ComAdapters.ComAdapter<BraroTec.Microanalysis.gen.MaPromise>;

namespace ChemiSemSal.ComAdapters
{
    internal sealed class PromiseAdapter : IDisposable
    {
        public PromiseAdapter()
        {
            _promise = new CopiedComAdapter(ComClasses.Create<MaPromise>(typeof(MaPromiseClass)));
        }

        public FutureAdapter Future
        {
            get
            {
                // Each read wraps the promise's future in a new FutureAdapter that the caller owns
                // and must dispose. TileAcquisition disposes it before the promise.
                return new FutureAdapter(_promise.Call(p => p.Future));
            }
        }

        public void Call(Action<MaPromise> callback)
        {
            _promise.Call(callback);
        }

        public TOut Call<TOut>(Func<MaPromise, TOut> callback)
        {
            return _promise.Call(callback);
        }

        public void Dispose()
        {
            _promise.Dispose();
        }

        #region -- Fields --

        private readonly CopiedComAdapter _promise;

        #endregion
    }
}
