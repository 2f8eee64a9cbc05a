// Stand-in for the vendor gauge suite's shape-type enums: N distinct names for values 0..N-1, as the style code enumerates them.
namespace DevExpress.XtraGauges.Core.Model
{
    /// <summary>
    /// Member names here are placeholders that stand only for numbered values; the library's shape
    /// enums use descriptive names, and since nothing here draws shapes, no value changes how a
    /// gauge looks.
    /// </summary>
    public enum TickmarkShapeType
    {
        Style0000, Style0001, Style0002, Style0003, Style0004, Style0005, Style0006, Style0007, Style0008, Style0009, Style0010, Style0011, Style0012, Style0013, Style0014, Style0015,
        Style0016, Style0017, Style0018, Style0019, Style0020, Style0021, Style0022, Style0023, Style0024, Style0025, Style0026, Style0027, Style0028, Style0029, Style0030, Style0031,
        Style0032, Style0033, Style0034, Style0035, Style0036, Style0037, Style0038, Style0039, Style0040, Style0041, Style0042, Style0043, Style0044, Style0045, Style0046, Style0047,
        Style0048, Style0049, Style0050, Style0051, Style0052, Style0053, Style0054, Style0055, Style0056, Style0057, Style0058, Style0059, Style0060, Style0061, Style0062, Style0063,
        Style0064, Style0065, Style0066, Style0067, Style0068, Style0069, Style0070, Style0071, Style0072, Style0073, Style0074, Style0075, Style0076, Style0077, Style0078, Style0079,
        Style0080, Style0081, Style0082, Style0083, Style0084, Style0085, Style0086, Style0087, Style0088, Style0089, Style0090, Style0091, Style0092, Style0093, Style0094, Style0095,
        Style0096, Style0097, Style0098, Style0099, Style0100, Style0101, Style0102, Style0103, Style0104, Style0105, Style0106
    }
    public enum BackgroundLayerShapeType
    {
        Style1604, Style0001, Style0002, Style0003, Style0004, Style0005, Style0006, Style0007, Style0008, Style0009, Style0010, Style0011, Style0012, Style0013, Style0014, Style0015,
        Style0016, Style0017, Style0018, Style0019, Style0020, Style0021, Style0022, Style0023, Style0024, Style0025, Style0026, Style0027, Style0028, Style0029, Style0030, Style0031,
        Style0032, Style0033, Style0034, Style0035, Style0036, Style0037, Style0038, Style0039, Style0040, Style0041, Style0042, Style0043, Style0044, Style0045, Style0046, Style0047,
        Style0048, Style0049, Style0050, Style0051, Style0052, Style0053, Style0054, Style0055, Style0056, Style0057, Style0058, Style0059, Style0060, Style0061, Style0062, Style0063,
        Style0064, Style0065, Style0066, Style0067, Style0068, Style0069, Style0070, Style0071, Style0072, Style0073, Style0074, Style0075, Style0076, Style0077, Style0078, Style0079,
        Style0080, Style0081, Style0082, Style0083, Style0084, Style0085, Style0086, Style0087, Style0088, Style0089, Style0090, Style0091, Style0092, Style0093, Style0094, Style0095,
        Style0096, Style0097, Style0098, Style0099, Style0100, Style0101, Style0102, Style0103, Style0104, Style0105, Style0106, Style0107, Style0108, Style0109, Style0110, Style0111,
        Style0112, Style0113, Style0114, Style0115, Style0116, Style0117, Style0118, Style0119, Style0120, Style0121, Style0122, Style0123, Style0124, Style0125, Style0126, Style0127
    }
    public enum NeedleShapeType
    {
        Style0000, Style0001, Style0002, Style0003, Style0004, Style0005, Style0006, Style0007, Style0008, Style0009, Style0010, Style0011, Style0012, Style0013, Style0014, Style0015,
        Style0016, Style0017, Style0018, Style0019, Style0020, Style0021, Style0022, Style0023, Style0024, Style0025, Style0026, Style0027, Style0028, Style0029, Style0030, Style0031,
        Style0032, Style0033, Style0034
    }
    public enum EffectLayerShapeType
    {
        Style0060, Style0001, Style0002, Style0003, Style0004, Style0005, Style0006, Style0007, Style0008, Style0009, Style0010, Style0011, Style0012, Style0013, Style0014, Style0015,
        Style0016, Style0017, Style0018, Style0019, Style0020, Style0021, Style0022, Style0023
    }
    public enum LevelShapeSetType
    {
        Style0000, Style0001, Style0002, Style0003, Style0004, Style0005, Style0006, Style0007, Style0008, Style0009, Style0010, Style0011, Style0012, Style0013, Style0014, Style0015
    }
    public enum DigitalBackgroundShapeSetType
    {
        Style0000, Style0001, Style0002, Style0003, Style0004, Style0005, Style0006, Style0007, Style0008, Style0009, Style0010, Style0011, Style0012, Style0013, Style0014, Style0015
    }
    public enum SpindleCapShapeType
    {
        NotSet, Style0001, Style0002, Style0003, Style0004, Style0005, Style0006, Style0007, Style0008
    }
}
