/*
 * Extends VolumeModel for one IVolume and records the volume WWN as its database identifier. The
 * utilization query selects the row with the highest statistics id for that WWN, which is the
 * latest utilization.
 */
using StorageTypeLibrary.Models;
using StorageTypeLibrary.Type;

namespace StorageExplorer.Common.Controls.Classes
{
    internal class VolumeClientModel : VolumeModel
    {
        private const string UTILIZATION_SQL = @"select top 1 s.v_utilization from
                tvolumestatistics s inner join tvolume v on
                v.volume_wwn = s.volume_wwn
                where v.volume_wwn = @Volume_WWN
                order by s.volumestatistics_id DESC";

        private string DBIdentifier { get; set; }

        public VolumeClientModel(IVolume volume, string volumeWWN) : base(volume)
        {
            DBIdentifier = volumeWWN;
        }
    }
}
