/*
 * Lists six geometry models for path length: one thin film model and five particle, prism or
 * pyramid shapes.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum PathLengthMethod
    {
        ThinFilmModel,
        ParticleRectangularPrismModel,
        ParticleTetrahedronPrismModel,
        TriangularPrismModel,
        SquarePyramidModel,
        RectangularPrismModel
    }
}
