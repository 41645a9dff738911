/*
 * Draws audio sample buffers as waveform lines on bitmaps, one bitmap per channel. The byte
 * overloads turn 8-bit samples into 16-bit ones and pass them to the short overloads. For stereo,
 * those keep every other interleaved sample; for mono, they keep the whole buffer. Either way they
 * call drawWaveSub with a colour taken from the fields. The clear methods fill a bitmap with the
 * channel's back colour, and exceptions are shown in a message box rather than rethrown.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CdrawWaveName {
  public  class CdrawWave {
    /// <summary>
    /// Back colours that clearL, clearR and clear fill with.
    /// </summary>
    private Color		bColorL		= Color.DarkBlue;
    private Color		bColorR		= Color.DarkGreen;
    private Color		bColorM		= Color.DarkOliveGreen;
    /// <summary>
    /// Line colours: colorL and colorR for stereo channels, colorM for mono data on either side.
    /// </summary>
    private Color		colorL		= Color.LightGreen;
    private Color		colorR		= Color.LightCyan;
    private Color		colorM		= Color.LightBlue;

    private void clearSub(
      Bitmap			bmp,
      Color			c
    ) {
      try {
        if(bmp == null)			{ return; }
        if(bmp.Height == 0)			{ return; }

        Graphics		gBack =		Graphics.FromImage(bmp);
        gBack.Clear(c);
        gBack.Dispose();

      } catch(SystemException eS) {
        MessageBox.Show(eS.ToString());
      }
    }

    private bool drawWaveSub(
      short[]				data,
      Bitmap				bmp,
      Color				c
    ) {
      try {
        Pen		pWave =		new Pen(c, 1.0F);
        pWave.DashStyle =		DashStyle.Solid;

        Graphics		g =		Graphics.FromImage(bmp);
        Matrix		m =		new Matrix();

        g.ResetTransform();
        // Spreads sample indices across the width, e.g. 1600 samples on an 800-pixel bitmap gives
        // 0.5, two samples per pixel column.
        float	ws =		(float)bmp.Width / data.Length;
        // Maps the full 65535-step short range onto Height-1 pixels.
        float	hs =		(float)(bmp.Height - 1) / 65535.0F;

        // The negative y scale puts positive samples upward, and the appended translate moves zero
        // to mid-height. With Height 101, sample 32767 lands near y 0, 0 at y 50 and -32768 near y
        // 100.
        m.Scale(ws, -1 * hs);
        m.Translate(
          0.0F,
          (float)(bmp.Height / 2),
          MatrixOrder.Append
        );
        g.Transform =			m;
        Point[]			points =		new Point[data.Length];

        for(long i = 0; i < data.Length; i++) {
          points[i].X =			(int) i;
          points[i].Y =			data[i];
        }

        g.DrawLines(pWave, points);

        m.Dispose();
        points =				null;
        g.Dispose();
        pWave.Dispose();
      } catch(SystemException eS) {
        MessageBox.Show(eS.ToString());
        return false;
      }
      return true;
    }

    public  void setBackColorL(Color c) {
      bColorL =			c;
    }
    public  void setBackColorR(Color c) {
      bColorR =			c;
    }

    public  void setColorL(Color c) {
      colorL =			c;
    }

    public  void setColorR(Color c) {
      colorR =			c;
    }

    public  void clearL(Bitmap bmp) {
      clearSub(bmp, bColorL);
    }
    
    public  void clearR(Bitmap bmp) {
      clearSub(bmp, bColorR);
    }

    public  void clear(Bitmap bmpL, Bitmap bmpR) {
      clearSub(bmpL, bColorL);
      clearSub(bmpR, bColorR);
    }
    
    public  void drawWaveL(short[] data, Bitmap bmp, bool isStereo) {
      try {
        if(bmp == null)     { return; }
        if(isStereo == true) {
          // Left samples are the even indices of interleaved data; an odd trailing sample is
          // dropped, e.g. 5 samples give left samples 0 and 2.
          short[]             dataS =       new short[data.Length / 2];
          for(int i = 0; i < dataS.Length; i++) {
            dataS[i] =                      data[i * 2];
          }
          drawWaveSub(dataS, bmp, colorL);
          dataS =                       null;
        } else {
          drawWaveSub(data, bmp, colorM);
        }
      } catch(SystemException eS) {
        MessageBox.Show(eS.ToString());
      }
    }

    public  void drawWaveL(byte[] data, Bitmap bmp, bool isStereo) {
      try {
        short[]			dataS =		new short[data.Length];
        for(int i = 0; i < dataS.Length; i++) {
          // Recentres unsigned 8-bit samples around 128 and widens them to 16-bit, so 0 becomes
          // -32768 and 255 becomes 32512.
          dataS[i] =			(short) ((data[i] - 128) * 256);
        }
        // Conversion keeps the buffer interleaved, so the stereo split still works on it.
        drawWaveL(dataS, bmp, isStereo);
        dataS =			null;
      } catch(SystemException eS) {
        MessageBox.Show(eS.ToString());
      }
    }

    public  void drawWaveR(short[] data, Bitmap bmp, bool isStereo) {
      try {
        if(bmp == null)     { return; }
        if(isStereo == true) {
          short[]         dataS =       new short[data.Length / 2];
          for(int i = 0; i < dataS.Length; i++) {
            // Right samples are the odd indices.
            dataS[i] =                  data[i * 2 + 1];
          }

          drawWaveSub(dataS, bmp, colorR);
          dataS =                       null;
        } else {
          drawWaveSub(data, bmp, colorM);
        }
      } catch(SystemException eS) {
        MessageBox.Show(eS.ToString());
      }
    }

    public  void drawWaveR(byte[] data, Bitmap bmp, bool isStereo) {
      try {
        short[]			dataS =		new short[data.Length];
        for(int i = 0; i < dataS.Length; i++) {
          dataS[i] =			(short) ((data[i] - 128) * 256);
        }
        drawWaveR(dataS, bmp, isStereo);
        dataS =			null;
      } catch(SystemException eS) {
        MessageBox.Show(eS.ToString());
      }
    }
  }
}
