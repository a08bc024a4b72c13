// Issue 6, temporary: 006 (Quavitor.Format) is not in the build yet (issue 5); this declares its
// namespace so that the `using Quavitor.Format;` lines compile. Goes when 006 lands.
namespace Quavitor.Format { }
