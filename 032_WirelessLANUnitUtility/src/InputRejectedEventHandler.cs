namespace WirelessLANUnitUtility
{
    /// <summary>
    /// Represents a method to handle an event caused by the printer's rejection to printer status information retrieval request and setting.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">Event data.</param>
    public delegate void InputRejectedEventHandler(object sender, InputRejectedEventArgs e);
}
