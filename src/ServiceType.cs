/*
 * Four service kinds, Poll through SMV, valued 0 to 3 in order.
 */
namespace SCLLib
{
    public enum ServiceType
    {
        Poll,
        Report,
        GOOSE,
        SMV
    }
}
