/*
 * Delegate types for handlers that receive a device's data-updated and regular-data-updated
 * events.
 */
namespace ElsaZa
{
    public delegate void Device_DataUpdatedEventHandler(object sender, Device_DataUpdatedEventArgs e);
    public delegate void Device_RegularDataUpdatedEventHandler(object sender, Device_RegularDataUpdatedEventArgs e);
}
