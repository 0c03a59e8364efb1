using mivanor.jalrevo.implement.v3old;
using System.Collections.Concurrent;

namespace mivanor.jalrevo.implement.v3old
{
}
