// Stand-in for Sunisoft.IrisSkin.SkinEngine, the commercial IrisSkin skinning library
// (no package is served). It only keeps the settings PANDA gives it and draws nothing.
namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        public string SkinFile { get; set; }

        public bool SkinDialogs { get; set; }

        public bool Active { get; set; }
    }
}
