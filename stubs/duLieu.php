<?php
// Stand-in for the company's web server: the data its canmi/*.php pages share. Plain text files, one
// record a line, fields separated by |, in $CANMI_DATA, which stubs/standins.sh seeds from stubs/server/data.

function tepDuLieu($ten)
{
    return (getenv('CANMI_DATA') ?: '/tmp/canmi-data') . '/' . $ten;
}

function docBanGhi($ten)
{
    $tep = tepDuLieu($ten);
    return file_exists($tep) ? file($tep, FILE_IGNORE_NEW_LINES | FILE_SKIP_EMPTY_LINES) : [];
}

function ghiBanGhi($ten, $banGhi)
{
    file_put_contents(tepDuLieu($ten), $banGhi ? implode("\n", $banGhi) . "\n" : '');
}
