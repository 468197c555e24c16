/*
 * Names the selectable resampling filter kernels; Box is the zero default.
 */
namespace ResampleTest;

public enum ResamplingFilters
{
    Box,
    Triangle,
    Hermite,
    Bell,
    CubicBSpline,
    Lanczos3,
    Mitchell,
    Cosine,
    CatmullRom,
    Quadratic,
    QuadraticBSpline,
    CubicConvolution,
    Lanczos8
}
