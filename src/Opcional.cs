namespace Dalveto.Gramatica
{
	// Hace que una productiva sea opcional, pudiendo ser omitida.
	//
	public class Opcional<T> : ProductivaOImproductiva<T>
	{
		/// <summary>
		/// Nada always succeeds, so this rule never fails and yields default(T) when the inner rule
		/// is absent.
		/// </summary>
		public Opcional(IReglaProductiva<T> p_productiva) : base(p_productiva, new Nada())
		{
		}
	}
}
