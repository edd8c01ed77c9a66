/*
 * Contract for building a QRCodeModuleGrid from an ImageSampler and four corner points, with three
 * numeric getters.
 */
namespace QCCodeDetectorCompact
{

    internal interface IGridSampler
    {
        QRCodeModuleGrid CreateGrid(ImageSampler sampler, PointF cornerA, PointF cornerB, PointF cornerC, PointF cornerD);

        float GetFloat1();

        float GetFloat2();

        int GetFloat3();
    }

}
