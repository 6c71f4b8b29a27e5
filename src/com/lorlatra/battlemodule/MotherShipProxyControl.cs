/*
 * Holds a killNum counter and the MotherShipControl passed to InitModel.
 */
namespace com.lorlatra.battlemodule {
    public class MotherShipProxyControl : BaseControl {
        public int killNum;
        public MotherShipControl shipControl;

        public void InitModel(MotherShipControl shipControl) {
            this.shipControl = shipControl;
        }
    }
}
