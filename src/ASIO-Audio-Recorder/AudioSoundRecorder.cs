using System.Runtime;

namespace AudioSoundRecorderApi
{
    internal delegate void CallbackSetLastError(int nLastError);
}
