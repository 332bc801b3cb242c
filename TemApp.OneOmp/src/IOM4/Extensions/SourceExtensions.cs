/*
 * Walks from a gun source down to its field-emission gun info through three interface checks. It
 * returns a failed Result whose message names the first interface the object does not implement,
 * or an Ok Result holding the info.
 */
using TemApp.Core.Utilities.Tasks;
using Result = TemApp.Core.Utilities.Tasks.Result;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class SourceExtensions
    {
	    public static Result<IomGunRCW.IFieldEmissionGunInfo> ToSource2_1GunInfo(this IomGunRCW.ISource iomSource)
	    {
		    if (iomSource is not IomGunRCW.ISource2_1 source2_1)
		    {
			    return Result.Failed<IomGunRCW.IFieldEmissionGunInfo>("IOMISource2_1 is not supported");
		    }

		    // A null Gun also fails this check, because a null reference matches no type pattern,
		    // so it yields the gun failure message.
		    if (source2_1.Gun is not IomGunRCW.IFieldEmissionGun2 fieldEmissionGun2)
		    {
			    return Result.Failed<IomGunRCW.IFieldEmissionGunInfo>("IOMIFieldEmissionGun2 is not supported");
		    }

		    if (fieldEmissionGun2.GunInfo is not IomGunRCW.IFieldEmissionGunInfo fieldEmissionGunInfo)
		    {
			    return Result.Failed<IomGunRCW.IFieldEmissionGunInfo>("IOMIFieldEmissionGunInfo is not supported");
		    }
		    
			return Result.Ok(fieldEmissionGunInfo);
	    }
    }
}
