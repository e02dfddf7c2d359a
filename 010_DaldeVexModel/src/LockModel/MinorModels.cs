namespace DaldeVex.Model.LockModel
{
    public class PDL7100 : MODNEW_M
    {
        public PDL7100()
        {
            this.name = "PDL7100";
            this.Interface = LockInterface.PinAndProx;
        }
    }

    public class PDL8200 : MODNEW_M
    {
        public PDL8200()
        {
            this.name = "PDL8200";
            this.Interface = LockInterface.PinAndProx;
        }
    }

    public class PDL8600 : MODNEW_M
    {
        public PDL8600()
        {
            this.name = "PDL8600";
            this.Interface = LockInterface.PinAndProx;
        }
    }

    public class PL8200 : MODNEW_M
    {
        public PL8200()
        {
            this.name = "PL8200";
            this.CanLockout = false;
            this.startKeyAsEntryKey = false;
            this.showCode = false;
            this.Interface = LockInterface.ProxOnly;
        }
    }

    public class PL8600 : MODNEW_M
    {
        public PL8600()
        {
            this.name = "PL8600";
            this.CanLockout = false;
            this.startKeyAsEntryKey = false;
            this.showCode = false;
            this.Interface = LockInterface.ProxOnly;
        }
    }

    public class ETPDNiRx : MOD6000_M
    {
        public ETPDNiRx()
        {
            this.ForcedDoorDetection = true;
            this.doorAjar = true;
            name = "ETPDNiRx";
        }
    }

    public class N95JT34 : N95NoMenClature
    {
        public N95JT34()
        {
            lockType = 44;
            genericName = "N95-J\\T\\M-3\\4";
            name = "N95-J\\T\\M-3\\4";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            IsDeadboltEnabled = true;
        }
    }

    public class N90JT34 : N90NoMenClature
    {
        public N90JT34()
        {
            lockType = 45;
            genericName = "N90-J\\T\\M-3\\4";
            name = "N90-J\\T\\M-3\\4";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;
        }
    }

    public class N95IS90 : SwipeN95NoMenClature
    {
        public N95IS90()
        {
            lockType = 46;
            genericName = "N95-I\\S\\L-9\\0";
            name = "N95-I\\S\\L-9\\0";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            checkCard = false;
            showCode = true;

            Interface = LockInterface.PinAndProx;

            IsDeadboltEnabled = true;
        }
    }

    public class N90IS90 : SwipeN90NoMenClature
    {
        public N90IS90()
        {
            lockType = 47;
            genericName = "N90-I\\S\\L-9\\0";
            name = "N90-I\\S\\L-9\\0";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            checkCard = false;
            showCode = true;

            Interface = LockInterface.PinAndProx;
        }
    }

    public class N95IS78 : SwipeN95NoMenClature
    {
        public N95IS78()
        {
            lockType = 48;
            genericName = "N95-I\\S\\L-7\\8";
            name = "N95-I\\S\\L-7\\8";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            checkCard = false;
            showCode = true;

            Interface = LockInterface.PinAndProx;

            IsDeadboltEnabled = true;
            CanLockout = true;
        }
    }

    public class N90IS78 : SwipeN90NoMenClature
    {
        public N90IS78()
        {
            lockType = 49;
            genericName = "N90-I\\S\\L-7\\8";
            name = "N90-I\\S\\L-7\\8";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            checkCard = false;
            showCode = true;

            Interface = LockInterface.PinAndProx;
            CanLockout = true;
        }
    }

    public class N95IS12 : SwipeN95NoMenClature
    {
        public N95IS12()
        {
            lockType = 74;
            genericName = "N95-I\\S\\L-1\\2";
            name = "N95-I\\S\\L-1\\2";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            IsDeadboltEnabled = true;
        }
    }

    public class N90IS12 : SwipeN90NoMenClature
    {
        public N90IS12()
        {
            lockType = 75;
            genericName = "N90-I\\S\\L-1\\2";
            name = "N90-I\\S\\L-1\\2";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;
        }
    }

    public class N95ISAB : SwipeN95NoMenClature
    {
        public N95ISAB()
        {
            lockType = 76;
            genericName = "N95-I\\S\\L-A\\B";
            name = "N95-I\\S\\L-A\\B";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            IsDeadboltEnabled = true;
        }
    }

    public class N90ISAB : SwipeN90NoMenClature
    {
        public N90ISAB()
        {
            lockType = 77;
            genericName = "N90-I\\S\\L-A\\B";
            name = "N90-I\\S\\L-A\\B";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;
        }
    }

    public class N95IS34 : SwipeN95NoMenClature
    {
        public N95IS34()
        {
            lockType = 78;
            genericName = "N95-I\\S\\L-3\\4";
            name = "N95-I\\S\\L-3\\4";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;

            IsDeadboltEnabled = true;
        }
    }

    public class N90IS34 : SwipeN90NoMenClature
    {
        public N90IS34()
        {
            lockType = 79;
            genericName = "N90-I\\S\\L-3\\4";
            name = "N90-I\\S\\L-3\\4";
            CanLockout = false;
            doorAjar = true;
            ForcedDoorDetection = true;
            enableRelayFunctions = false;
            forcedLock = false;
            forcedUnlock = false;
            remoteDisablesLock = false;

            IsNomenClature = true;
            IsBluetoothEnabled = true;
        }
    }
}
