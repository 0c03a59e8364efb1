using mivanor.jalrevo.implement.v3old;

namespace mivanor.jalrevo.implement.v3old
{
}
