// Stand-in for the Prime31 plug-ins' error type, passed to the Facebook failure events.
namespace Prime31
{
    public class P31Error
    {
    }
}
