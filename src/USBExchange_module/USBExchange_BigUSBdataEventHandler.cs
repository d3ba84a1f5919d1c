/*
 * Declares the delegate type for handlers that receive USBExchange_BigUSBdataEventArgs.
 */
namespace USBExchange_module
{
    public delegate void USBExchange_BigUSBdataEventHandler(object sender, USBExchange_BigUSBdataEventArgs e);
}
