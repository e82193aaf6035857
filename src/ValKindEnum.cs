/*
 * Four value kinds, Spec, Conf, RO and Set, valued 0 to 3.
 */
namespace SCLLib
{
    public enum ValKindEnum
    {
        Spec,
        Conf,
        RO,
        Set
    }
}
