/*
 * Global delegate signature passing a ThemedForm and the DialogResult it closed with.
 */
using ElteRio.Windows;
using System.Windows.Forms;

public delegate void ThemedFormClosed(ThemedForm _Form, DialogResult _DialogResult);
