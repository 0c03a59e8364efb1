using mivanor.jalrevo.implement.v3old;
using System.Collections.Concurrent;
using static mivanor.jalrevo.implement.v3old.LORBETOR3SmartSceneCtrl;
using static System.Net.Mime.MediaTypeNames;

namespace mivanor.jalrevo.implement.v3old
{
}
