using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Icona di stato di un asse: l'immagine e' il BackgroundImage, adattato alla dimensione.
	/// </summary>
	public class ECS900Icona : UserControl
	{
		public ECS900Icona()
		{
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Name = "ECS900Icona";
			this.Size = new Size(24, 24);
		}
	}
}
