using System.Reflection;

namespace Global
{
    /// <summary>
    /// Instrument control through the spectrometer's GPIO lines: bit 0 switches the cuvette heater
    /// (the thermal monitors read it back), bits 1-2 hold the stir speed and bits 3-6 the beam
    /// position that the motor moves to.
    /// </summary>
    public class GPIO
    {
        private const int BIT_HEATER = 0;
        private const int BIT_STIR = 1;
        private const int BIT_POSITION = 3;

        public void Reset(string target)
        {
            Variables.nameCurrentMethod = MethodBase.GetCurrentMethod().Name;
            Functions.LOG(Variables.nameCurrentMethod, target);

            switch (target)
            {
                case Variables.GPIO_RESET_INITIAL:
                    Variables.gpioController = Variables.wrapper.getFeatureControllerGPIO(0);
                    Variables.gpioBitSet = Variables.gpioController.getValueBits();
                    MoveTo(0);
                    StirControl(0);
                    ThermalControl(false);
                    break;
                case Variables.GPIO_RESET_MOTOR:
                    MoveTo(0);
                    break;
                case Variables.GPIO_RESET_STIR:
                    StirControl(0);
                    break;
                case Variables.GPIO_RESET_THERMAL:
                    ThermalControl(false);
                    break;
            }
        }

        public void MoveTo(int position)
        {
            Write(BIT_POSITION, 4, position);
        }

        public void StirControl(int speed)
        {
            Write(BIT_STIR, 2, speed);
        }

        public void ThermalControl(bool isOn)
        {
            Write(BIT_HEATER, 1, isOn ? 1 : 0);
        }

        /// <summary>
        /// Writes value into the count bits that start at first, then sends all bits at once.
        /// </summary>
        private void Write(int first, int count, int value)
        {
            for (int i = 0; i < count; i++)
            {
                if (((value >> i) & 1) == 1)
                    Variables.gpioBitSet.set(first + i);
                else
                    Variables.gpioBitSet.clear(first + i);
            }
            Variables.gpioController.setValueAllBits(Variables.gpioBitSet);
        }
    }
}
