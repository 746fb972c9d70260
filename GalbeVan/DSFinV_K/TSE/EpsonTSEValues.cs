namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>Values of the Epson TSE.</summary>
    public static partial class EpsonTSEValues
    {
    }
}
