namespace PrinterInfo
{
    /// <summary>
    /// One supported printer on one port, as the main window lists it. Each Device_* class
    /// implements these members in its "IPrintable Members" blocks.
    /// </summary>
    interface IPrintable
    {
        string Name { get; }

        string SerialNumber { get; }

        string Firmware { get; }

        int portNumber { get; set; }

        string Resolution { get; }

        string MediaType { get; }

        DeviceTypes DeviceType { get; }

        int PrinterLifeCount { get; }

        int CounterA { get; }

        int CounterB { get; }

        int xRes { get; }

        int yRes { get; }

        bool isTowerPrinter { get; }

        string CVD { get; }

        string Status { get; }

        string MediaRemaining { get; }
    }
}
