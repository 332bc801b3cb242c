/*
 * Holds one IDeagg per split type for ParticleSplitterLoop. Dispose disposes each non-null
 * splitter and nulls it, so a repeated Dispose does nothing.
 */
using System;

namespace ImageProcessing.ParticleProcessing.MLA
{
	public sealed class ParticleSplitters : IDisposable, IParticleSplitters
	{
		public IDeagg ESplitter { get; set; }

		public IDeagg TSplitter { get; set; }

		public IDeagg FSplitter { get; set; }

		public void Dispose()
		{
			ESplitter?.Dispose();
			TSplitter?.Dispose();
			FSplitter?.Dispose();
			ESplitter = null;
			TSplitter = null;
			FSplitter = null;
		}
	}
}
