// Stand-in for the DTK ANPR type library (DTKANPRLib): only the ANPREngine type that the unused
// DTKANPR.dll imports name.
namespace DTKANPRLib
{
    public class ANPREngine
    {
    }
}
