// Java side of com.solletro.wormapi (emulated signing device): the USB mass storage transport. This
// machine has no USB devices, so a transfer finds no TSE; the commands keep their parameters.
using Java.Interop;

namespace Stubs.Tse.Wormapi
{
    [JavaClass("com/solletro/wormapi/usb/internal/scsibulktransfer/SCSIBulkTransfer")]
    public class SCSIBulkTransfer
    {
        private readonly object m_Device;

        [JavaSignature("(Lcom/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice;)V")]
        public SCSIBulkTransfer(object device)
        {
            m_Device = device;
        }

        /// <summary>No USB TSE answers.</summary>
        public WormError sendCommand(SCSICommand command, bool retry)
        {
            return WormError.WORM_ERROR_NO_WORM_CARD;
        }
    }

    [JavaClass("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/SCSICommand")]
    public abstract class SCSICommand
    {
        protected SCSICommand(Java.Nio.ByteBuffer data)
        {
            TransferData = data;
        }

        protected Java.Nio.ByteBuffer TransferData { get; }

        public abstract int getCommandLength();

        public abstract bool isTransferToDevice();

        public Java.Nio.ByteBuffer getTransferData() => TransferData;

        /// <summary>The command block goes to the device, which is missing.</summary>
        public void writeCommand(Java.Nio.ByteBuffer buffer)
        {
        }
    }

    [JavaClass("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/TestUnitReadyCommand")]
    public class TestUnitReadyCommand : SCSICommand
    {
        public TestUnitReadyCommand() : base(null)
        {
        }

        public override int getCommandLength() => 6;

        public override bool isTransferToDevice() => false;
    }

    [JavaClass("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/ReadDataCommand")]
    public class ReadDataCommand : SCSICommand
    {
        public ReadDataCommand(long blockOffset, Java.Nio.ByteBuffer outData) : base(outData)
        {
        }

        public override int getCommandLength() => 10;

        public override bool isTransferToDevice() => false;
    }

    [JavaClass("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/WriteDataCommand")]
    public class WriteDataCommand : SCSICommand
    {
        public WriteDataCommand(long blockOffset, Java.Nio.ByteBuffer data) : base(data)
        {
        }

        public override int getCommandLength() => 10;

        public override bool isTransferToDevice() => true;
    }

    /// <summary>A command status from the device: none came, so its status is unknown.</summary>
    [JavaClass("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper")]
    public class CommandStatusWrapper
    {
        public CommandStatusWrapper(Java.Nio.ByteBuffer buffer)
        {
        }

        public CommandStatusWrapper_Status getStatus() => CommandStatusWrapper_Status.Unknown;

        public int getTag() => 0;
    }

    [JavaClass("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/CommandStatusWrapper$Status")]
    public sealed class CommandStatusWrapper_Status : SwigEnum
    {
        public static readonly CommandStatusWrapper_Status CommandPassed = new CommandStatusWrapper_Status("CommandPassed", 0);
        public static readonly CommandStatusWrapper_Status CommandFailed = new CommandStatusWrapper_Status("CommandFailed", 1);
        public static readonly CommandStatusWrapper_Status PhaseError = new CommandStatusWrapper_Status("PhaseError", 2);
        public static readonly CommandStatusWrapper_Status Unknown = new CommandStatusWrapper_Status("Unknown", 3);

        private CommandStatusWrapper_Status(string name, int value) : base(name, value)
        {
        }

        public static CommandStatusWrapper_Status valueOf(string name) => ByName<CommandStatusWrapper_Status>(name);
        public static CommandStatusWrapper_Status[] values() => All<CommandStatusWrapper_Status>();
    }
}
