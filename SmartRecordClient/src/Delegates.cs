/*
 * Delegate types. ServiceWrapper binds InvokeDelegate to form methods by name.
 */
namespace SmartRecordClient
{
    public delegate void InvokeDelegate(object data);
    public delegate void ChangeOpacityDelegate(double val);
}
