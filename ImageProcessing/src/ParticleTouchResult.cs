namespace ImageProcessing
{
    /// <summary>
    /// What a pixel's neighbourhood touches while regrowing labelled particles.
    /// </summary>
    public enum ParticleTouchResult
    {
        NotTouchingAnyParticle,
        Touching1Particle,
        TouchingMoreThanOneParticle
    }
}
