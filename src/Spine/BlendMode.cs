/*
 * Lists four blend modes; normal is zero, the default value.
 */
namespace Spine {
	public enum BlendMode {
		normal,
		additive,
		multiply,
		screen
	}
}
