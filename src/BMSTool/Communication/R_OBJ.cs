/*
 * Plain holder of a tunnel flag and two byte settings, all defaulting to zero.
 */
namespace BMSTool.Communication
{
    public class R_OBJ
    {
        public bool TunnelFlag;
        public byte DATA_LENGTH;
        public byte StdOrExt;

        public R_OBJ()
        {
        }
    }
}
