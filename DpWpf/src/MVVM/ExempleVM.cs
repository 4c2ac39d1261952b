/*
 * Minimal BaseVM subclass whose three lifecycle methods do nothing.
 */
using DpWpf.MVVM;


namespace DpWpf.MVVM
{
	public class ExempleVM : BaseVM
	{
		public override void Cleanup()
		{
		}

		public override void Init(IParameter parameter = null)
		{
		}

		public override void Start()
		{
		}
	}
}
