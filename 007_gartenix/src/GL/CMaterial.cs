/*
 * Holds a material's ambient, diffuse and specular colours and its diffuse texture map, and sends
 * the three colours to OpenGL. Enable must run before drawing, and Disable calls Texture.Disable
 * only when a diffuse texture is assigned.
 */
using Tao.OpenGl;

namespace gartenix.GL
{
    public class CMaterial
    {
        public SColor Ambient;
        public SColor Diffuse;
        public SColor Specular;
        public SColor Shininess;
        public ushort ShininessStrength;
        public SColor SelfIllumination;
        public ushort SelfIlluminationStrength;
        public ushort Transparency;
        public ushort TransparencyFallOff;

        public SMaps Maps = new SMaps();
        public string Name;

        public CMaterial()
        {
            this.Maps.Diffuse.Texture = null;
        }

        public void Enable()
        {
            // set the color for ambiant, diffuse, and specular materials
            Gl.glColorMaterial(Gl.GL_FRONT, Gl.GL_AMBIENT);
            Gl.glColor3fv(this.Ambient.FloatArray3());
            // Each glColorMaterial must precede its glColor3fv, because the colour goes to
            // whichever front-face property is tracked at that moment; FloatArray3 drops alpha.
            Gl.glColorMaterial(Gl.GL_FRONT, Gl.GL_DIFFUSE);
            Gl.glColor3fv(this.Diffuse.FloatArray3());
            Gl.glColorMaterial(Gl.GL_FRONT, Gl.GL_SPECULAR);
            Gl.glColor3fv(this.Specular.FloatArray3());
        }

        public void Disable()
        {
            if (this.Maps.Diffuse.Texture != null)
            {
                Texture.Disable();
            }
        }

        public void DisableAll()
        {
        }
    }
}
