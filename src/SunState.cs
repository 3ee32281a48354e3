/*
 * Holds one sun configuration: an id, three RGB colors on a 0-255 scale, a vertical position and a
 * scale. setSunState checks the arrays before storing anything and throws UnityException on a bad
 * length or value, and the getters return the stored values.
 */
using UnityEngine;

public class SunState : MonoBehaviour {

    public int id;
    float r, g, b, r2, g2, b2, r3, g3, b3;
    public float posY, scale;


    public void setSunState(int id, float[] rgb1, float[] rgb2, float[] rgb3, float y, float s)
    {
        // id is stored before validation, so it changes even when the call then throws and the
        // colors, posY and scale keep their old values.
        this.id = id;
        // Each array must hold exactly three values, red, green and blue; {255, 128, 0} passes,
        // while a four-element array throws here.
        if (rgb1.Length != 3 || rgb2.Length != 3 || rgb3.Length != 3)
        {
            throw new UnityException("Les tab de couleurs du soleil doivent être composés de 3 couleurs");
        }

        // Becomes true when a value is out of range and stops the remaining checks.
        bool isOutOfRange = false;
        // Bounds are inclusive: 0 and 255 pass, while 255.5 or -1 fails.
        for (int i = 0; !isOutOfRange && i < rgb1.Length; i++)
        {
            if (rgb1[i] > 255 || rgb1[i] < 0)
            {
                isOutOfRange = true;
            }
        }
        for (int i = 0; !isOutOfRange && i < rgb2.Length; i++)
        {
            if (rgb2[i] > 255 || rgb2[i] < 0)
            {
                isOutOfRange = true;
            }
        }
        for (int i = 0; !isOutOfRange && i < rgb3.Length; i++)
        {
            if (rgb3[i] > 255 || rgb3[i] < 0)
            {
                isOutOfRange = true;
            }
        }
        if (!isOutOfRange)
        {
            r = rgb1[0];
            g = rgb1[1];
            b = rgb1[2];

            r2 = rgb2[0];
            g2 = rgb2[1];
            b2 = rgb2[2];

            r3 = rgb3[0];
            g3 = rgb3[1];
            b3 = rgb3[2];

            posY = y;
            scale = s;
        }
        else
        {
            throw new UnityException("Les valeurs des couleurs du soleil doivent etre comprises entre 0,255");
        }


    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    // rgb en 3 couleurs
    public float[][] getRGB() {
       // Builds new arrays on each call, so callers can change the result without touching the
       // stored colors.
       return new float[][] { new float[] { r, g, b },new float[] { r2, g2, b2 }, new float[] { r3, g3, b3 } };
    }

    public float getPosY()
    {
        return posY;
    }

    public float getScale()
    {
        return scale;
    }

    public string  toString()
    {
        return " RGB1 :" +  r + "," + g + "," + b + ", RGB2 :" + r2 + "," + g2 + "," + b2 + ", RGB3 :" + r3 + "," + g3 + "," + b3 + ", Y :" + posY + ", scale : " + scale;
    }
}
