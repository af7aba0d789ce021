/*
 * Describes a block of text lines with a color, a pixel font size, a position, display timing and
 * an opacity from 0 to 31, and turns it into an image. GetTextSize measures the lines character by
 * character, skipping bracketed color codes. DrawToBitmap sizes its bitmap from that measure and
 * draws with the same per-character advance, so the drawn text fits. The copy constructor and
 * CopyLines give each object its own list of string copies, and CopyToRichTextBox shows the lines
 * in a text box.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Resources;
using Localization;

namespace Producer
{
	/// <summary>
	/// Summary description for TextSetting.
	/// </summary>
	public class TextSetting
	{
		public ArrayList       lines;
		public int             color;
		public int             fontSize;
		public TextPosition    textPosition;
		public TextVisualizationType visualizationType;
		public int			   delaySeconds;
		public int             durationSeconds; //how long will be shown on the screen the given text record
		/// <summary>
		/// DrawToBitmap maps 31 to full alpha 255.
		/// </summary>
		public int             opacity = 31; //from 0 to 31

		/// <summary>
		/// Builds a new list of copied strings, so editing this object's lines does not change the
		/// source list.
		/// </summary>
		public TextSetting(TextSetting txt)
		{
			CopyLines(txt.lines);
			color = txt.color;
			fontSize = txt.fontSize;
			textPosition = txt.textPosition;
			visualizationType = txt.visualizationType;
			delaySeconds = txt.delaySeconds;
			durationSeconds = txt.durationSeconds;
			opacity = txt.opacity;		
		}
		public TextSetting()
		{
			lines = new ArrayList();
			// 255*65536 + 255*256 + 255 = 16777215, with red in the highest byte as
			// Color.FromArgb(int) expects.
			color = 255*65536+255*256+255; //White
			fontSize = 8;
			textPosition = TextPosition.LeftTop;
			visualizationType = TextVisualizationType.AlwaysVisible;
			delaySeconds = 0;
			durationSeconds = 0;
			opacity = 31;
		}

		public void CopyLines(string[] _lines)
		{
			lines = new ArrayList();
			int _cnt = _lines.Length;
			for(int i=0;i<_cnt;++i)
			{
				lines.Add(String.Copy(_lines[i]));
			}
		}		
		public void CopyLines(ArrayList _lines)
		{
			lines = new ArrayList();
			int _cnt = _lines.Count;
			for(int i=0;i<_cnt;++i)
			{
				lines.Add(String.Copy((_lines[i] as string)));
			}
		}
		/// <summary>
		/// Width is the widest line, where each line sums the measured widths of its characters
		/// outside brackets, truncated to whole pixels after every character; an unclosed [ hides
		/// the rest of its line. Height is font.Height per line plus half the font size, so with no
		/// lines the result is width 0 and height 4 for size 8.
		/// </summary>
		unsafe public void GetTextSize(int *width, int *height)
		{
			Bitmap _bitmap = new Bitmap(8, 8, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			System.Drawing.Graphics _graph = System.Drawing.Graphics.FromImage(_bitmap);
			
			System.Drawing.Font _font = new System.Drawing.Font("Arial Unicode MS",fontSize,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			int _resWidth = 0;
			int _cnt = lines.Count;
			for(int i=0;i<_cnt;++i)
			{
				string _currentString = (lines[i] as string);
				int _currentLength = _currentString.Length;
				int _resWidthForString = 0;
				bool _isBetweenBrackets = false;
				for(int j=0;j<_currentLength;++j)
				{
					string _currentChar = _currentString.Substring(j,1);
					if(_currentChar.StartsWith("["))
					{
						_isBetweenBrackets = true;
					}
					else if(_currentChar.StartsWith("]"))
					{
						_isBetweenBrackets = false;
					}
					else if (_isBetweenBrackets == false)
					{
						SizeF _size = _graph.MeasureString(_currentChar, _font);
						_resWidthForString = (int)(_size.Width + _resWidthForString); 
					}
				}
				if(_resWidthForString > _resWidth)
					_resWidth = _resWidthForString;
			}
			
			*width = _resWidth;
			*height = _font.Height*_cnt+fontSize/2;
			_font.Dispose();
			_graph.Dispose();
			_bitmap.Dispose();
		}

		/// <summary>
		/// Draws the lines on a transparent bitmap of the size GetTextSize measures, in color and at opacity;
		/// a [RRGGBB] code in a line is not drawn and switches the color from there on
		/// </summary>
		/// <returns>the bitmap of the text</returns>
		unsafe public Bitmap DrawToBitmap()
		{
			int _width, _height;
			GetTextSize(&_width, &_height);
			// Max with 1 keeps the bitmap at least one pixel wide and high when there are no lines
			// or no visible characters.
			Bitmap _bitmap = new Bitmap(Math.Max(_width, 1), Math.Max(_height, 1), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			System.Drawing.Graphics _graph = System.Drawing.Graphics.FromImage(_bitmap);
			System.Drawing.Font _font = new System.Drawing.Font("Arial Unicode MS",fontSize,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			// Integer division maps opacity 0..31 to alpha 0..255: 31 gives 255 and 15 gives 123.
			int _alpha = opacity*255/31;
			SolidBrush _brush = new SolidBrush(Color.FromArgb(_alpha, Color.FromArgb(color)));
			for(int i=0;i<lines.Count;++i)
			{
				string _currentString = (lines[i] as string);
				int _x = 0;
				for(int j=0;j<_currentString.Length;++j)
				{
					string _currentChar = _currentString.Substring(j,1);
					if(_currentChar.StartsWith("["))
					{
						int _end = _currentString.IndexOf(']', j);
						if(_end < 0)
							break;
						int _code;
						// The bracket text is read as hex, so [FF0000] switches to red at the same
						// alpha; text that does not parse leaves the color unchanged, and the
						// bracket is skipped either way.
						if(Int32.TryParse(_currentString.Substring(j+1, _end-j-1), System.Globalization.NumberStyles.HexNumber, null, out _code))
							_brush.Color = Color.FromArgb(_alpha, Color.FromArgb(_code));
						j = _end;
						continue;
					}
					if(_currentChar.StartsWith("]"))
						continue;
					_graph.DrawString(_currentChar, _font, _brush, _x, _font.Height*i);
					// The advance uses the same truncated per-character widths as GetTextSize, so
					// each line ends within the measured width.
					_x = (int)(_graph.MeasureString(_currentChar, _font).Width + _x);
				}
			}
			_font.Dispose();
			_brush.Dispose();
			_graph.Dispose();
			return _bitmap;
		}

		public void CopyToRichTextBox(RichTextBox richTextBox)
		{
			richTextBox.Text = "";
			int _cnt = lines.Count;
			for(int i=0;i<_cnt;++i)
			{
				// A newline follows every line but the last, so the box gets no trailing empty
				// line.
				if(i!=_cnt-1)
				{
					richTextBox.AppendText((lines[i] as string)+"\n");
				}
				else
					richTextBox.AppendText(lines[i] as string);
			}
		}
	}
}
