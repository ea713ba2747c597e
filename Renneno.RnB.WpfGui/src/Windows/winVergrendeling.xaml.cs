/*
 * Dialog that locks or unlocks an entity implementing IVergrendelbaar with a password. Assigning
 * VergrendelbareEntity works out the mode from the entity's state and shows either the lock panel
 * or the unlock panel, so it must be set before the window is used. On OK the entered password is
 * hashed. Locking stores the hash and saves the entity, while unlocking checks the hash and then
 * either marks only the current session as unlocked or removes the hash and saves. The window
 * hides instead of closing, so MessageBoxResult can be read afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using SD.LLBLGen.Pro.ORMSupportClasses;

using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    /// Interaction logic for winVergrendeling.xaml
    /// </summary>
    public partial class winVergrendeling : Window
    {
        private IVergrendelbaar m_vergrendelbareEntity;
        public enum enmVergendelOptie
        {
            turnOn,
            turnOff
        }

        /// <summary>
        /// A locked entity gives the unlock mode (turnOff), and every other state gives the lock
        /// mode (turnOn).
        /// </summary>
        private enmVergendelOptie VergrendelOptie
        {
            get
            {
                if (this.VergrendelbareEntity.IsVergrendeld) return enmVergendelOptie.turnOff;
                if (this.VergrendelbareEntity.SessieOntgrendeld) return enmVergendelOptie.turnOn;

                return enmVergendelOptie.turnOn;
            }
        }

        /// <summary>
        /// Objectconstructor
        /// </summary>
        public winVergrendeling()
        {
            InitializeComponent();
        }

        public IVergrendelbaar VergrendelbareEntity
        {
            get
            {
                return m_vergrendelbareEntity;
            }
            set
            {
                m_vergrendelbareEntity = value;
                // Setting the entity immediately switches the visible panel, so the property must
                // not be null.
                SetControls();
            }
        }

        private void SetControls()
        {
            switch (this.VergrendelOptie)
            {
                case enmVergendelOptie.turnOn:
                    this.pnlVergrendel.Visibility = System.Windows.Visibility.Visible;
                    this.pnlOntgrendel.Visibility = System.Windows.Visibility.Hidden;
                    break;
                case enmVergendelOptie.turnOff:
                    this.pnlVergrendel.Visibility = System.Windows.Visibility.Hidden;
                    this.pnlOntgrendel.Visibility = System.Windows.Visibility.Visible;
                    break;
                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Holds the outcome of the dialog and keeps its default value until OK or Cancel sets it.
        /// </summary>
        private MessageBoxResult m_messageboxResult;
        public MessageBoxResult MessageBoxResult
        {
            get { return m_messageboxResult; }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string hash = string.Empty;

                // An empty password is rejected before any hashing or saving takes place.
                if (txtWachtwoord.Password == string.Empty)
                {
                    MessageBox.Show(MUI.winVergrendeling_InvoerWachtwoordError1Message, MUI.Vergrendeling, MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                string errorString;

                SecurityToolbox securityToolbox = new SecurityToolbox();
                // The same hashing is used for locking and unlocking, so the hash stored when
                // locking can be compared with the one computed here.
                hash = securityToolbox.GetMD5string(txtWachtwoord.Password);

                // Set to Cancel first, so every early return below leaves the result at Cancel.
                m_messageboxResult = MessageBoxResult.Cancel;

                switch (VergrendelOptie)
                {
                    case enmVergendelOptie.turnOn:
                        // Locking clears any session-only unlock before the hash is stored and the
                        // entity is written to the database.
                        this.VergrendelbareEntity.SessieOntgrendeld = false;
                        this.VergrendelbareEntity.PasswordHash = hash;
                        MainDAL.EntityToDb((EntityBase)this.VergrendelbareEntity, false, out errorString);
                        // A non-empty error string from the save keeps the dialog open and leaves
                        // the result at Cancel.
                        if (!string.IsNullOrEmpty(errorString))
                        {
                            MessageBox.Show(errorString, MUI.Vergrendeling, MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        break;
                    case enmVergendelOptie.turnOff:
                        // A wrong password keeps the dialog open and leaves the result at Cancel.
                        if (this.VergrendelbareEntity.PasswordHash != hash)
                        {
                            MessageBox.Show(MUI.winVergrendeling_InvoerWachtwoordError2Message, MUI.Vergrendeling, MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        if ((bool)radOntgrendelSessie.IsChecked)
                        {
                            // A session-only unlock changes just the in-memory flag and is not
                            // saved, so the stored hash and the lock remain in the database.
                            this.VergrendelbareEntity.SessieOntgrendeld = true;
                            m_messageboxResult = MessageBoxResult.Cancel;
                        }
                        else
                        {
                            if ((bool)radOntgrendelDefinitief.IsChecked)
                            {
                                this.VergrendelbareEntity.SessieOntgrendeld = false;
                                // A permanent unlock removes the stored hash and saves the entity,
                                // so the entity is no longer locked.
                                this.VergrendelbareEntity.PasswordHash = null;
                                MainDAL.EntityToDb((EntityBase)this.VergrendelbareEntity, false, out errorString);
                                if (!string.IsNullOrEmpty(errorString))
                                {
                                    MessageBox.Show(errorString, MUI.Vergrendeling, MessageBoxButton.OK, MessageBoxImage.Information);
                                    return;
                                }
                            }
                            else
                            {
                                // Reached only when neither unlock option is checked.
                                throw new System.NotImplementedException();
                            }
                        }
                        break;
                    default:
                        throw new System.NotImplementedException();
                }

                // Reached only after a successful lock, a session-only unlock or a permanent
                // unlock.
                m_messageboxResult = MessageBoxResult.OK;
                this.Hide();
            }
            catch (Exception ex)
            {
                // Exceptions, including those from saving, are passed to the application-wide
                // handler, and the window stays open.
                ApplicationRnB.HandleException(ex);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only hides the window and never changes the entity.
            m_messageboxResult = MessageBoxResult.Cancel;
            this.Hide();
        }

        private bool ValidateUserInput()
        {
            bool result = true;

            return result;
        }
    }
}
