<?php
// Stand-in for the company's web server: the customers, each id|name, joined by <>.
require __DIR__ . '/../../duLieu.php';

echo implode('<>', docBanGhi('khachhang.txt'));
