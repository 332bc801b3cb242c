/*
 * Adapts a ULM Feature to IFlexNetFeatureSpecifications by passing Get, Has and IsDemo straight to
 * the wrapped instance.
 */
using Maps.Licensing.FlexNet.Interfaces;
using ULM;

namespace Maps.Licensing.FlexNet
{
	internal class FlexNetFeatureSpecifications : IFlexNetFeatureSpecifications
	{
		private readonly Feature featureSpecifications;

		public FlexNetFeatureSpecifications(Feature featureSpecifications)
		{
			this.featureSpecifications = featureSpecifications;
		}

		/// <summary>
		/// Explicit implementation, so callable only through the interface.
		/// </summary>
		T IFlexNetFeatureSpecifications.Get<T>()
		{
			return featureSpecifications.Get<T>();
		}

		bool IFlexNetFeatureSpecifications.Has<T>()
		{
			return featureSpecifications.Has<T>();
		}

		bool IFlexNetFeatureSpecifications.IsDemo => featureSpecifications.IsDemo;
	}

}
