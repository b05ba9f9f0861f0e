/*
 * Holds one gravity settings row: its ID, gravity value and mass flag.
 */
namespace ObneNix.Data
{
    internal class GravityRepository
    {
        #region Properties
        public int ID { get; set; }
        public double Gravity { get; set; }
        public bool IsMass { get; set; }
        #endregion
    }
}
