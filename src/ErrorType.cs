/*
 * Two error categories: a port already in use, or anything else.
 */
namespace BellaPlayer
{
    enum ErrorType 
    {
        PortInUse,
        Unknown
    }
}
