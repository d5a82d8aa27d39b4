// Stand-in for the maker's DVDVideoSoft.VideoFileToIPOD_EXTERN library: the GPU transcoders.
namespace DVDVideoSoft.VideoFileToIPOD_EXTERN
{
	public enum EGpuTranscoder
	{
		kGpu_None,
		kGpu_CUDA,
		kGpu_ATI
	}
}
