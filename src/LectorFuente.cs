/*
 * Cursor over a NUL-terminated character buffer that tracks line, column and offset as it reads.
 * Because it is a struct, each copy advances on its own, and saving a copy is how rules backtrack.
 * Hacer pins a string and hands a reader to a callback, and that reader is valid only inside the
 * callback.
 */
using System;

namespace Dalveto.Gramatica
{
	public unsafe struct LectorFuente : IEquatable<LectorFuente>
	{
		private char* ptr;

		public Posicion Posicion { get; private set; }

		public LectorFuente(char* p_ptr)
		{
			this.ptr = p_ptr;
			Posicion = new Posicion(1, 1, 0);
		}
		private LectorFuente(char* p_ptr, Posicion p_posicion)
		{
			this.ptr = p_ptr;
			Posicion = p_posicion;
		}

		/// <summary>
		/// A NUL character inside the source also counts as the end.
		/// </summary>
		public bool FinDeFuente => *ptr == '\0';

		public char Lee()
		{
			if (FinDeFuente)
				throw new InvalidOperationException("Superado el final del fuente");

			var resultado = *ptr;
			// A newline moves to column 1 of the next line, and any other character advances the
			// column. The offset grows by one either way.
			if (resultado == '\n')
				Posicion = new Posicion(Posicion.Linea + 1, 1, Posicion.Desplazamiento + 1);
			else
				Posicion = new Posicion(Posicion.Linea, Posicion.Columna + 1, Posicion.Desplazamiento + 1);
			ptr++;
			return resultado;
		}

		public char Ojea(int p_desplazamiento = 0)
		{
			return ptr[p_desplazamiento];
		}

		public LectorFuente Marcar()
		{
			return new LectorFuente(this.ptr, this.Posicion);
		}

		public static void Hacer(string p_fuente, Action<LectorFuente> p_accion)
		{
			fixed (char* ptr = p_fuente)
			{
				var lector = new LectorFuente(ptr);
				p_accion(lector);
			}
		}

		public static TResultado Hacer<TResultado>(string p_fuente, Func<LectorFuente, TResultado> p_func)
		{
			fixed (char* ptr = p_fuente)
			{
				var lector = new LectorFuente(ptr);
				return p_func(lector);
			}
		}

		public bool Equals(LectorFuente other)
		{
			// Equality and the hash use only the pointer, not Posicion.
			return ptr == other.ptr;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			else
				return obj is LectorFuente && Equals((LectorFuente)obj);
		}

		public override int GetHashCode() => (new IntPtr(ptr)).GetHashCode();
	}
}
