namespace PrinterInfo
{
    /// <summary>
    /// The printer models. Each number is the model code that CspStat.LoadCitizenPrinters maps to
    /// the model, and the key of its short name in the PrinterTypes resources.
    /// </summary>
    enum DeviceTypes
    {
        CV = 1,
        CW = 2,
        DS40 = 3,
        DS80 = 4,
        RX = 5,
        CW02 = 6,
        DS80Duplex = 8,
        DS620 = 20,
        DS820 = 30,
        CY = 40
    }
}
