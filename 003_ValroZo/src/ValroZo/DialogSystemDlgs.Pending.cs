/*
 * Members of PasswordForm and PresetForm that the password and preset work fills in (captions,
 * the dialogs' contents, the preset buttons and video events), and PresetForm's DisplayWindowAdd
 * under the argument names it calls it with. They are here in the smallest form that compiles;
 * only DisplayWindowAdd does its work.
 */
namespace ValroZo
{
    using System;
    using GarneNix;

}
