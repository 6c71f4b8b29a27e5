/*
 * Lists four attachment kinds, numbered 0 to 3 in declaration order.
 */
namespace Spine {
	public enum AttachmentType {
		region,
		boundingbox,
		mesh,
		skinnedmesh
	}
}
