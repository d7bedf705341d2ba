/*
 * Extends VolumeGroupModel for one storage pool and records the volume group WWN as its database
 * identifier. The utilization query selects the row with the highest statistics id for that WWN,
 * which is the latest utilization.
 */
using StorageTypeLibrary.Models;
using StorageTypeLibrary.Type;

namespace StorageExplorer.Common.Controls.Classes
{
    public class VolumeGroupClientModel : VolumeGroupModel
    {
        private const string UTILIZATION_SQL =
            @"select top 1 s.vg_utilization from tvolumegroupstatistics s
inner join tvolumegroup g on g.volumegroup_wwn = s.volumegroup_wwn
where g.volumegroup_wwn = @VolumeGroup_WWN
order by s.volumegroupstatistics_id DESC";

        private string DBIdentifier { get; set; }

        public VolumeGroupClientModel(IStoragePool volGrp, string volgrpWWn)
            : base(volGrp)
        {
            DBIdentifier = volgrpWWn;
        }
    }
}
